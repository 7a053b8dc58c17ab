/*
 * Loads a multi-device configuration file chosen by the user, rebuilds the device grid from it,
 * and pushes each configured device's presets, protection limits and SAS parameters to the
 * matching connected devices. button_config_load_Click reads the file twice: once for FG settings
 * and once for device settings. The device pass fills the parallel list_multi_conf_* and
 * list_sas_* lists, indexed by configuration row. display_all_devices_in_config_file then matches
 * each row to a listed device by serial number and calls write_this_setting_to_this_device and
 * multi_50530_sas_write_this_config_setting_to_one_device for it. The SAS writers pass only an
 * input type and a device index to multi_50530_sas_set_one_parameter, so values travel through the
 * shared fg_sas_struct and must be assigned before each call.
 */
using System;
using System.IO;
using System.Management;
using System.Resources;
using System.Windows.Forms;

namespace Easy_Power
{
    public partial class MultiControl : Form
    {
        //
        // ### 50530_sas ### Start
        //
        private string multi_50530_sas_static_get_percent_enable_string(int device_index)
        {
            // Builds a semicolon-separated string of the eight static percent-enable flags, '1'
            // for true and '0' for false; for example flags true,false,false,... give
            // "1;0;0;0;0;0;0;0".
            string line = "";
            string str = "";
            bool[] enable_percent = new bool[8];

            try
            {
                // Per-device SAS parameters come from the device info store, not from
                // fg_sas_struct, so this reflects the named device rather than the form's current
                // settings.
                FgSasParameters sas_struct = GlobalVar.mDeviceInfo.fg_sas_get_parameter_structure(device_index);

                for (int i = 0; i < 8; i++)
                {
                    enable_percent[i] = sas_struct.enable_percent_static[i];

                    if (enable_percent[i])
                        str = "1";
                    else
                        str = "0";

                    line += str;

                    // The separator is added only between entries, so eight values carry seven
                    // semicolons and no trailing one.
                    if (i < 7)
                        line += ";";
                }

                return line;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Multi ### multi_50530_sas_static_get_percent_enable_string() exception!");
                // On an exception the partial string built so far is returned, which can hold
                // fewer than eight values; callers get no other signal of failure.
                return line;
            }
        }

        /// <summary>
        /// Builds the same '1'/'0' semicolon-separated form for the fifty dynamic test-enable flags
        /// of the given device.
        /// </summary>
        private string multi_50530_sas_dynamic_get_test_enable_string(int device_index)
        {
            string line = "";
            string str = "";
            bool[] enable_percent = new bool[50];

            try
            {
                FgSasParameters sas_struct = GlobalVar.mDeviceInfo.fg_sas_get_parameter_structure(device_index);

                for (int i = 0; i < 50; i++)
                {
                    enable_percent[i] = sas_struct.enable_test_dynamic[i];

                    if (enable_percent[i])
                        str = "1";
                    else
                        str = "0";

                    line += str;

                    // Only entries 0 to 48 are followed by a semicolon, giving fifty values and
                    // forty-nine separators.
                    if (i < 49)
                        line += ";";
                }

                return line;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Multi ### multi_50530_sas_dynamic_get_test_enable_string() exception!");
                // As in the static version, an exception returns whatever prefix of the string has
                // been built.
                return line;
            }
        }
        //
        // ### 50530_sas ### End
        //

        
        private void button_config_load_Click(object sender, EventArgs e)
        {
            // The running flag is refreshed here rather than trusted from earlier state, so a
            // sequence started since the last check also blocks the load.
            sequence_is_running = multi_check_sequence_running();

            if (sequence_is_running)
            {
                System.Diagnostics.Debug.WriteLine("### Multi ### Ignore config load while sequencing is running!");
                return;
            }

            // Loading is also refused while the FG is running, because the load writes settings
            // straight to the devices.
            if (fg_is_running)
            {
                System.Diagnostics.Debug.WriteLine("### Multi ### Ignore config load while FG is running!");
                return;
            }

            try
            {
                // Picks the dialog's starting folder: public documents when no path is remembered,
                // the file's folder and name when it still exists, or just its folder when the
                // file is gone.
                if ("" == GlobalVar.multi_config_path)
                {
                    openFileDialog_load_config.InitialDirectory = GlobalVar.USER_PUBLIC_DOC;
                    openFileDialog_load_config.FileName = "";
                }
                else if (File.Exists(GlobalVar.multi_config_path))
                {
                    openFileDialog_load_config.InitialDirectory = Path.GetDirectoryName(GlobalVar.multi_config_path);
                    openFileDialog_load_config.FileName = Path.GetFileName(GlobalVar.multi_config_path);
                }
                else
                {
                    openFileDialog_load_config.InitialDirectory = Path.GetDirectoryName(GlobalVar.multi_config_path);
                    openFileDialog_load_config.FileName = "";
                }

                // The file name is cleared here in every case, so only the initial directory
                // chosen above takes effect in the dialog.
                openFileDialog_load_config.FileName = "";

                if (openFileDialog_load_config.ShowDialog() == DialogResult.OK)
                {
                    // The same file is read in two passes; if the FG pass fails the method returns
                    // quietly, without a message box and without touching the remembered path.
                    multi_config_read_ok = read_fg_setting_from_config_file(openFileDialog_load_config.FileName);
                    if (multi_config_read_ok)
                    {
                        // The sequence display is refreshed as soon as the FG pass succeeds, so it
                        // stays updated even if the device pass that follows fails.
                        fg_init_sequence_setup_data_display();
                    }
                    else
                    {
                        System.Diagnostics.Debug.WriteLine("### Multi ### read_fg_setting_from_config_file() error!");
                        return;
                    }

                    // Only after the device pass succeeds is the path remembered, saved to the
                    // command ini, applied to the device, and the grid rebuilt; on failure the
                    // user sees the config-file error message instead.
                    multi_config_read_ok = read_device_setting_from_config_file(openFileDialog_load_config.FileName);
                    if (multi_config_read_ok)
                    {
                        GlobalVar.multi_config_path = openFileDialog_load_config.FileName;
                        fg_write_config_path_to_cmd_ini();
                        fg_set_config_setting_to_device();
                        display_all_devices_in_config_file();
                    }
                    else
                    {
                        System.Diagnostics.Debug.WriteLine("### Multi ### read_device_setting_from_config_file() error!");
                        MessageBox.Show(GlobalVar.language_multi_config_file_ng);
                    }
                }
            }
            catch
            {
                // Any exception in the dialog or loading steps is only logged, so the user sees
                // nothing.
                System.Diagnostics.Debug.WriteLine("### Multi ### button_config_load_Click() exception!");
            }
        }

        /// <summary>
        /// Rebuilds dataGridView_multi from the configuration lists, adding one row per
        /// configuration entry up to the device limit and writing each entry's settings to the
        /// device with the same serial number. Rows for unconnected devices show "N/A". The user's
        /// own device is appended when it is not part of the file.
        /// </summary>
        private void display_all_devices_in_config_file()
        {
            ushort selected_status = 0;
            bool ret = true;

            try
            {
                // The timer is stopped while rows and device states change, and it is re-enabled
                // both on success and in the catch block.
                timer1.Enabled = false;
                dataGridView_multi.Rows.Clear();
                dataGridView_multi.Refresh();
                // With user-added rows allowed, the empty new-row placeholder exists at Rows[0]
                // after Clear, and every row below is cloned from it as a template; the flag is
                // turned off again once all rows are added.
                dataGridView_multi.AllowUserToAddRows = true;

                bool found_user_connected_device = false;

                //
                // Back up sas info
                //
                multi_sas_save_backup_settings();

                //
                // Add every devices by config setting from top to low
                //
                bool device_found = false;
                int i = 0;
                // Configuration entries are processed in file order, and i ends up as the number
                // of entries handled, which is reused after the loop.
                for (i = 0; i < multi_config_total_count; i++)
                {
                    // Entries past the device limit are dropped; with a limit of 8 and 10 entries,
                    // only entries 0 to 7 get rows.
                    if (i == GlobalVar.max_device_number)
                    {
                        System.Diagnostics.Debug.WriteLine("### Multi ### Multi control can only support up to {0} devices!", GlobalVar.max_device_number);
                        break;
                    }

                    device_found = false;

                    // All list_multi_conf_* lists are read at the same index i, so they must have
                    // at least multi_config_total_count entries each.
                    bool select = list_multi_conf_select[i];
                    bool check = list_multi_conf_check[i];
                    bool remote = list_multi_conf_remote[i];
                    string serial_number = list_multi_conf_serial[i];
                    int group_num = list_multi_conf_group_num[i];

                    //// DataGridViewImageCell work in Windows XP
                    DataGridViewRow row = (DataGridViewRow)dataGridView_multi.Rows[0].Clone();

                    //// Use DataGridViewImageCell on FG button column to solve XP incompatibility problem 
                    int device_icon_id = list_multi_conf_device_icon_id[i];
                    // Column 3 is an image cell, and its value is taken from the shared image list
                    // by the icon id stored in the configuration.
                    DataGridViewImageCell imageCell = row.Cells[3] as DataGridViewImageCell;
                    imageCell.Value = GlobalVar.imageList_device_g.Images[device_icon_id];

                    // Group 0 means no group and shows a blank cell; group 3, for example, shows
                    // "G3".
                    if (group_num == 0)
                        row.Cells[2].Value = "";
                    else
                        row.Cells[2].Value = "G" + group_num;

                    // Item 0 of the device list view is skipped, and the search walks the
                    // remaining items looking for this entry's serial number.
                    for (int j = 1; j < GlobalVar.listView_device_g.Items.Count; j++)
                    {
                        if (j > GlobalVar.max_device_number)
                        {
                            System.Diagnostics.Debug.WriteLine("### Multi ### Do not display_all_devices_in_config_file() for devices more than {0}!", GlobalVar.max_device_number);
                            break;
                        }

                        // Each list view item's Tag holds the device index used by every
                        // mDeviceInfo call below.
                        int device_index = (Int32)GlobalVar.listView_device_g.Items[j].Tag;

                        string serial = GlobalVar.mDeviceInfo.getSerialNumber(device_index);
                        string model_name = GlobalVar.mDeviceInfo.getModelName(device_index);
                        string user_text = GlobalVar.mDeviceInfo.getUserText(device_index);
                        string port = "";

                        // A device with connect type 0 is skipped and the search goes on with
                        // the next listed device.
                        if (GlobalVar.mDeviceInfo.getConnectType(device_index) == 0)
                        {
                            System.Diagnostics.Debug.WriteLine("### Multi ### Device with index {0} is in use by another APP! Disable it!", device_index);
                            continue;
                        }
                        else if (GlobalVar.mDeviceInfo.getConnectType(device_index) == 1)
                            port = GlobalVar.mDeviceInfo.getCOMPort(device_index);
                        else
                            port = GlobalVar.mDeviceInfo.getIpAddrSearch(device_index);

                        // The first listed device whose serial number matches takes this
                        // configuration row; the break at the end of this block stops the search,
                        // so a duplicate serial is never matched twice.
                        if (serial_number == serial)
                        {
                            device_found = true;

                            if (user_select_device_index == device_index)
                                found_user_connected_device = true;

                            // Column 1 shows the 1-based position of the entry in the
                            // configuration file.
                            row.Cells[1].Value = i + 1;
                            row.Cells[4].Value = model_name;
                            row.Cells[5].Value = user_text;
                            row.Cells[6].Value = port;
                            row.Tag = device_index;
                            row.Height = 45;
                            dataGridView_multi.Rows.Add(row);

                            //
                            // Do not check now
                            //
                            GlobalVar.mDeviceInfo.setMultiCheck(device_index, false);

                            //
                            // Check original select / check
                            //
                            bool old_multi_select = GlobalVar.mDeviceInfo.getMultiSelect(device_index);
                            bool old_multi_check = GlobalVar.mDeviceInfo.getMultiCheck(device_index);

                            //
                            // Group Number
                            //
                            GlobalVar.mDeviceInfo.setMultiGroupNumber(device_index, group_num);

                            //
                            // Toggle select
                            //
                            GlobalVar.mDeviceInfo.setMultiSelect(device_index, select);

                            // The grid row's selection is only changed when the configured select
                            // flag differs from the stored one.
                            if (select != old_multi_select)
                                row.Selected = select;

                            //
                            // Toggle check
                            //
                            GlobalVar.mDeviceInfo.setMultiCheck(device_index, check);

                            if (check != old_multi_check)
                            {
                                // Column 0 is the check box cell, and it is only written when the
                                // configured check flag differs from the value read back.
                                row.Cells[0].Value = check;
                            }

                            bool is_open = GlobalVar.mDeviceInfo.getIsOpen(device_index);
                            // Open Device
                            if (!is_open)
                            {
                                // A device that fails to open is closed again and only logged; the
                                // settings writes below still run for it.
                                if (!GlobalVar.mDeviceInfo.openDevice(device_index))
                                {
                                    GlobalVar.mDeviceInfo.closeDevice(device_index);
                                    System.Diagnostics.Debug.WriteLine("### Multi ### write_this_setting_to_this_device() open device error!");
                                }
                                else
                                    GlobalVar.mDeviceInfo.setIsShow(device_index, true);
                            }

                            //
                            // Update Remote
                            //
                            selected_status = 0x0000;

                            if (remote == true)
                                selected_status = 0xFF00;

                            ret = GlobalVar.send_remote_command(device_index, selected_status);

                            // Presets and protection limits go first, then the SAS parameters,
                            // both read from configuration row i.
                            write_this_setting_to_this_device(i, device_index);

                            //
                            // ### 50530_sas ###
                            //
                            multi_50530_sas_write_this_config_setting_to_one_device(i, device_index);

                            break; // Break for loop
                        }
                    }

                    //
                    // Device in config file is not connected
                    //
                    if (!device_found)
                    {
                        row.Cells[1].Value = i + 1;
                        row.Cells[4].Value = list_multi_conf_model_name[i];
                        row.Cells[5].Value = list_multi_conf_user_text[i];
                        row.Cells[6].Value = "N/A";
                        row.Cells[7].Value = "N/A";
                        row.Cells[8].Value = "N/A";
                        row.Cells[9].Value = "N/A";
                        row.Cells[10].Value = "N/A";
                        row.Cells[11].Value = "N/A";
                        row.Cells[12].Value = "N/A";
                        row.Cells[13].Value = "N/A";
                        // Tag 9999 is stored in place of a real device index for rows whose device
                        // is not connected.
                        row.Tag = 9999;
                        row.Height = 45;
                        dataGridView_multi.Rows.Add(row);
                    }

                }// for (i = 0; i < multi_config_total_count; i++)

                //
                // Restore sas info
                //
                multi_sas_restore_backup_settings();

                //
                // Add user connected device
                //
                if (!found_user_connected_device && !start_by_double_click)
                {
                    DataGridViewRow row = (DataGridViewRow)dataGridView_multi.Rows[0].Clone();
                    string serial = GlobalVar.mDeviceInfo.getSerialNumber(user_select_device_index);
                    string model_name = GlobalVar.mDeviceInfo.getModelName(user_select_device_index);
                    string user_text = GlobalVar.mDeviceInfo.getUserText(user_select_device_index);
                    string port = "";

                    // Unlike the loop above, connect type 0 is not treated specially here:
                    // anything other than 1 shows the IP address.
                    if (GlobalVar.mDeviceInfo.getConnectType(user_select_device_index) == 1)
                    {
                        port = GlobalVar.mDeviceInfo.getCOMPort(user_select_device_index);
                    }
                    else
                        port = GlobalVar.mDeviceInfo.getIpAddrSearch(user_select_device_index);

                    // Because i equals the number of entries processed, the appended row takes the
                    // next position; with 3 entries it is numbered 4.
                    row.Cells[1].Value = i + 1;
                    row.Cells[4].Value = model_name;
                    row.Cells[5].Value = user_text;
                    row.Cells[6].Value = port;
                    row.Tag = user_select_device_index;
                    row.Height = 45;

                    int device_icon_id = GlobalVar.mDeviceInfo.getMultiDeviceIconIndex(user_select_device_index);
                    DataGridViewImageCell imageCell = row.Cells[3] as DataGridViewImageCell;
                    imageCell.Value = GlobalVar.imageList_device_g.Images[device_icon_id];

                    dataGridView_multi.Rows.Add(row);
                    //
                    // Do not check user select device
                    //
                    GlobalVar.mDeviceInfo.setMultiCheck(user_select_device_index, false);
                }

                dataGridView_multi.AllowUserToAddRows = false;
                //
                // ### Multi ### Add by sas
                //
                multi_50530_sas_refresh_user_setting_parameters();
                multi_50530_sas_refresh_user_setting_ui();

                timer1.Enabled = true;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Multi ### display_all_devices_in_config_file() exception!");
                // The timer is restarted even after a failure, while the grid may hold only part
                // of the rows.
                timer1.Enabled = true;
            }
        }

        /// <summary>
        /// Copies one configuration row of SAS settings into fg_sas_struct and sends each group to
        /// a device with multi_50530_sas_set_one_parameter. It first reads every value into locals,
        /// so an index past the end of any list throws before fg_sas_struct is changed.
        /// </summary>
        private void multi_50530_sas_write_this_config_setting_to_one_device(int setting_index, int device_index)
        {
            try
            {
                //
                // ### Multi ### Only write imported settings
                //
                // STATIC
                //
                int pv_tech_static          = list_sas_static_pv_tech[setting_index];
                float impp_static           = list_sas_static_imp[setting_index];
                float pmpp_static           = list_sas_static_pmp[setting_index];
                float umpp_max_static       = list_sas_static_ump_max[setting_index];
                float umpp_nom_static       = list_sas_static_ump_nom[setting_index];
                float umpp_min_static       = list_sas_static_ump_min[setting_index];
                int settling_time_static    = list_sas_static_settling_time[setting_index];
                int test_time_static        = list_sas_static_testing_time[setting_index];
                bool enable_umpp_max_static = list_sas_static_test_enable_ump_max[setting_index];
                bool enable_umpp_nom_static = list_sas_static_test_enable_ump_nom[setting_index];
                bool enable_umpp_min_static = list_sas_static_test_enable_ump_min[setting_index];
                string percentage_enable    = list_sas_static_test_percentage_enable[setting_index];
                float ffu_static            = list_sas_static_ffu[setting_index];
                float ffi_static            = list_sas_static_ffi[setting_index];
                float cu_static             = list_sas_static_cu[setting_index];
                float cr_static             = list_sas_static_cr[setting_index];
                float cg_static             = list_sas_static_cg[setting_index];
                float alpha_static          = list_sas_static_alpha[setting_index];
                float beta_static           = list_sas_static_beta[setting_index];
                //
                // DYNAMIC
                //
                int pv_tech_dynamic         = list_sas_dynamic_pv_tech[setting_index];
                float impp_dynamic          = list_sas_dynamic_imp[setting_index];
                float umpp_dynamic          = list_sas_dynamic_ump[setting_index];
                int settling_time_dynamic   = list_sas_dynamic_settling_time[setting_index];
                float ffu_dynamic           = list_sas_dynamic_ffu[setting_index];
                float ffi_dynamic           = list_sas_dynamic_ffi[setting_index];
                float cu_dynamic            = list_sas_dynamic_cu[setting_index];
                float cr_dynamic            = list_sas_dynamic_cr[setting_index];
                float cg_dynamic            = list_sas_dynamic_cg[setting_index];
                float alpha_dynamic         = list_sas_dynamic_alpha[setting_index];
                float beta_dynamic          = list_sas_dynamic_beta[setting_index];
                // The dynamic CSV name is taken from fg_sas_struct itself rather than from a
                // configuration list, so it is written back unchanged below.
                string dynamic_csv_name     = fg_sas_struct.setting_file_name_dynamic;
                string dynamic_enable       = list_sas_dynamic_test_enable[setting_index];

                //
                // OTHER
                //
                bool stop_on_err      = list_sas_stop_on_err[setting_index];
                bool save_raw_data    = list_sas_save_raw_data[setting_index];
                bool same_setting     = list_sas_same_settings[setting_index];
                bool run_static_ui    = list_sas_run_static_ui_mode[setting_index];
                bool run_static_power = list_sas_run_static_power_mode[setting_index];

                //
                // STATIC
                //
                fg_sas_struct.pv_tech_static           = pv_tech_static;
                fg_sas_struct.ffu_static               = ffu_static;
                fg_sas_struct.ffi_static               = ffi_static;
                fg_sas_struct.cu_static                = cu_static;
                fg_sas_struct.cr_static                = cr_static;
                fg_sas_struct.cg_static                = cg_static;
                fg_sas_struct.alpha_static             = alpha_static;
                fg_sas_struct.beta_static              = beta_static;
                fg_sas_struct.impp_static              = impp_static;
                fg_sas_struct.pmpp_static              = pmpp_static;
                fg_sas_struct.umpp_max_static          = umpp_max_static;
                fg_sas_struct.umpp_min_static          = umpp_min_static;
                fg_sas_struct.umpp_nom_static          = umpp_nom_static;
                fg_sas_struct.settle_time_static       = settling_time_static;
                fg_sas_struct.test_time_static         = test_time_static;
                fg_sas_struct.enable_umpp_max_static   = enable_umpp_max_static;
                fg_sas_struct.enable_umpp_nom_static   = enable_umpp_nom_static;
                fg_sas_struct.enable_umpp_min_static   = enable_umpp_min_static;

                // Unlike multi_50530_sas_write_current_setting_to_specific_device, the FF, C and
                // alpha/beta coefficients are sent whatever the PV technology value is.
                multi_50530_sas_set_one_parameter(GlobalVar.FgSasUserInputType.PV_TECH_STATIC,             device_index);
                multi_50530_sas_set_one_parameter(GlobalVar.FgSasUserInputType.FFU_STATIC,                 device_index);
                multi_50530_sas_set_one_parameter(GlobalVar.FgSasUserInputType.FFI_STATIC,                 device_index);
                multi_50530_sas_set_one_parameter(GlobalVar.FgSasUserInputType.CU_STATIC,                  device_index);
                multi_50530_sas_set_one_parameter(GlobalVar.FgSasUserInputType.CR_STATIC,                  device_index);
                multi_50530_sas_set_one_parameter(GlobalVar.FgSasUserInputType.CG_STATIC,                  device_index);
                multi_50530_sas_set_one_parameter(GlobalVar.FgSasUserInputType.ALPHA_STATIC,               device_index);
                multi_50530_sas_set_one_parameter(GlobalVar.FgSasUserInputType.BETA_STATIC,                device_index);

                multi_50530_sas_set_one_parameter(GlobalVar.FgSasUserInputType.IMPP_STATIC,                device_index);
                multi_50530_sas_set_one_parameter(GlobalVar.FgSasUserInputType.PMPP_STATIC,                device_index);
                multi_50530_sas_set_one_parameter(GlobalVar.FgSasUserInputType.UMPP_MAX_STATIC,            device_index);
                multi_50530_sas_set_one_parameter(GlobalVar.FgSasUserInputType.UMPP_NOM_STATIC,            device_index);
                multi_50530_sas_set_one_parameter(GlobalVar.FgSasUserInputType.UMPP_MIN_STATIC,            device_index);
                multi_50530_sas_set_one_parameter(GlobalVar.FgSasUserInputType.SETTLE_TIME_STATIC,         device_index);
                multi_50530_sas_set_one_parameter(GlobalVar.FgSasUserInputType.TEST_TIME_STATIC,           device_index);
                multi_50530_sas_set_one_parameter(GlobalVar.FgSasUserInputType.ENABLE_UMPP_MAX_STATIC,     device_index);
                multi_50530_sas_set_one_parameter(GlobalVar.FgSasUserInputType.ENABLE_UMPP_NOM_STATIC,     device_index);
                multi_50530_sas_set_one_parameter(GlobalVar.FgSasUserInputType.ENABLE_UMPP_MIN_STATIC,     device_index);
                multi_50530_sas_set_one_parameter(GlobalVar.FgSasUserInputType.ENABLE_PERCENT_STATIC,      device_index);

                // The percent-enable flags are applied from the configuration string after the
                // ENABLE_PERCENT_STATIC parameter has been sent.
                multi_50530_sas_static_set_percent_enable_by_config(device_index, percentage_enable);

                //
                // DYNAMIC
                //
                fg_sas_struct.pv_tech_dynamic           = pv_tech_dynamic;
                fg_sas_struct.impp_dynamic              = impp_dynamic;
                fg_sas_struct.umpp_dynamic              = umpp_dynamic;
                fg_sas_struct.settle_time_dynamic       = settling_time_dynamic;
                fg_sas_struct.setting_file_name_dynamic = dynamic_csv_name;
                fg_sas_struct.ffu_dynamic               = ffu_dynamic;
                fg_sas_struct.ffi_dynamic               = ffi_dynamic;
                fg_sas_struct.cu_dynamic                = cu_dynamic;
                fg_sas_struct.cr_dynamic                = cr_dynamic;
                fg_sas_struct.cg_dynamic                = cg_dynamic;
                fg_sas_struct.alpha_dynamic             = alpha_dynamic;
                fg_sas_struct.beta_dynamic              = beta_dynamic;

                multi_50530_sas_set_one_parameter(GlobalVar.FgSasUserInputType.PV_TECH_DYNAMIC,            device_index);
                multi_50530_sas_set_one_parameter(GlobalVar.FgSasUserInputType.IMPP_DYNAMIC,               device_index);
                multi_50530_sas_set_one_parameter(GlobalVar.FgSasUserInputType.UMPP_DYNAMIC,               device_index);
                multi_50530_sas_set_one_parameter(GlobalVar.FgSasUserInputType.SETTLE_TIME_DYNAMIC,        device_index);
                multi_50530_sas_set_one_parameter(GlobalVar.FgSasUserInputType.FFU_DYNAMIC,                device_index);
                multi_50530_sas_set_one_parameter(GlobalVar.FgSasUserInputType.FFI_DYNAMIC,                device_index);
                multi_50530_sas_set_one_parameter(GlobalVar.FgSasUserInputType.CU_DYNAMIC,                 device_index);
                multi_50530_sas_set_one_parameter(GlobalVar.FgSasUserInputType.CR_DYNAMIC,                 device_index);
                multi_50530_sas_set_one_parameter(GlobalVar.FgSasUserInputType.CG_DYNAMIC,                 device_index);
                multi_50530_sas_set_one_parameter(GlobalVar.FgSasUserInputType.ALPHA_DYNAMIC,              device_index);
                multi_50530_sas_set_one_parameter(GlobalVar.FgSasUserInputType.BETA_DYNAMIC,               device_index);
                // The dynamic setting file name is sent after the other dynamic parameters, using
                // the name assigned above.
                multi_50530_sas_set_one_parameter(GlobalVar.FgSasUserInputType.SETTING_FILE_DYNAMIC,       device_index);

                // Update duration and test from by setting file
                if (GlobalVar.multi_50530_sas_dynamic_et_para_list_array[0].Count == 0)
                {
                    fg_sas_struct.settle_time_dynamic = settling_time_dynamic;

                    if ("" != dynamic_csv_name)
                        multi_50530_sas_dynamic_read_setting_file_init_struct_refresh_ui(dynamic_csv_name);
                }

                // The enable flags from the configuration go first; the test durations and start
                // points are then derived from the setting file for this device.
                multi_50530_sas_dynamic_set_test_enable_by_config(device_index, dynamic_enable);
                multi_50530_sas_dynamic_set_test_duration_by_setting_file(device_index);
                multi_50530_sas_dynamic_set_test_from_by_setting_file(device_index);
                //
                // OTHER
                //
                fg_sas_struct.stop_test_by_error      = stop_on_err;
                fg_sas_struct.save_raw_data           = save_raw_data;
                fg_sas_struct.same_setting            = same_setting;
                fg_sas_struct.run_static_in_ui_mode   = run_static_ui;
                fg_sas_struct.run_static_in_power_mode = run_static_power;

                // The OTHER flags are sent in the same order as the assignments above.
                multi_50530_sas_set_one_parameter(GlobalVar.FgSasUserInputType.STOP_BY_ERROR,              device_index);
                multi_50530_sas_set_one_parameter(GlobalVar.FgSasUserInputType.SAVE_RAW_DATA,              device_index);
                multi_50530_sas_set_one_parameter(GlobalVar.FgSasUserInputType.SAME_SETTING,               device_index);
                multi_50530_sas_set_one_parameter(GlobalVar.FgSasUserInputType.STATIC_UI_MODE,             device_index);
                multi_50530_sas_set_one_parameter(GlobalVar.FgSasUserInputType.STATIC_POWER_MODE,          device_index);
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Multi ### write_this_sas_setting_to_one_device_struct() exception!");
            }
        }

        /// <summary>
        /// Recomputes dynamic test durations and start points from the setting file for every
        /// device listed in the SAS device combo box.
        /// </summary>
        private void multi_50530_sas_write_dynamic_file_setting_to_all_devices()
        {
            try
            {
                //
                // Update sc_file duration and test from by setting file
                //
                for (int i = 0; i < comboBox_sas_select_device.Items.Count; i++)
                {
                    // Combo position i maps to a device index through
                    // multi_50530_sas_device_index_array, which must have at least as many entries
                    // as the combo box has items.
                    int device_index = multi_50530_sas_device_index_array[i];

                    multi_50530_sas_dynamic_set_test_duration_by_setting_file(device_index);
                    multi_50530_sas_dynamic_set_test_from_by_setting_file(device_index);
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Multi ### write_this_sas_setting_to_one_device_struct() exception!");
            }
        }

        
        /// <summary>
        /// Sends the values already in fg_sas_struct to one device without reading any
        /// configuration row, so the caller must have fg_sas_struct set up first.
        /// </summary>
        private void multi_50530_sas_write_current_setting_to_specific_device(int device_index)
        {
            try
            {
                //
                // ### Multi ### All devices should use same settings
                //
                // STATIC
                //
                multi_50530_sas_set_one_parameter(GlobalVar.FgSasUserInputType.PV_TECH_STATIC,             device_index);
                multi_50530_sas_set_one_parameter(GlobalVar.FgSasUserInputType.IMPP_STATIC,                device_index);
                multi_50530_sas_set_one_parameter(GlobalVar.FgSasUserInputType.PMPP_STATIC,                device_index);
                multi_50530_sas_set_one_parameter(GlobalVar.FgSasUserInputType.UMPP_MAX_STATIC,            device_index);
                multi_50530_sas_set_one_parameter(GlobalVar.FgSasUserInputType.UMPP_NOM_STATIC,            device_index);
                multi_50530_sas_set_one_parameter(GlobalVar.FgSasUserInputType.UMPP_MIN_STATIC,            device_index);
                multi_50530_sas_set_one_parameter(GlobalVar.FgSasUserInputType.SETTLE_TIME_STATIC,         device_index);
                multi_50530_sas_set_one_parameter(GlobalVar.FgSasUserInputType.TEST_TIME_STATIC,           device_index);
                multi_50530_sas_set_one_parameter(GlobalVar.FgSasUserInputType.ENABLE_UMPP_MAX_STATIC,     device_index);
                multi_50530_sas_set_one_parameter(GlobalVar.FgSasUserInputType.ENABLE_UMPP_NOM_STATIC,     device_index);
                multi_50530_sas_set_one_parameter(GlobalVar.FgSasUserInputType.ENABLE_UMPP_MIN_STATIC,     device_index);
                multi_50530_sas_set_one_parameter(GlobalVar.FgSasUserInputType.ENABLE_PERCENT_STATIC,      device_index);

                // The seven static coefficients are only sent when pv_tech_static is 0; with
                // pv_tech_static 2, for example, FFU through BETA are skipped.
                if (fg_sas_struct.pv_tech_static == 0)
                {
                    multi_50530_sas_set_one_parameter(GlobalVar.FgSasUserInputType.FFU_STATIC,                 device_index);
                    multi_50530_sas_set_one_parameter(GlobalVar.FgSasUserInputType.FFI_STATIC,                 device_index);
                    multi_50530_sas_set_one_parameter(GlobalVar.FgSasUserInputType.CU_STATIC,                  device_index);
                    multi_50530_sas_set_one_parameter(GlobalVar.FgSasUserInputType.CR_STATIC,                  device_index);
                    multi_50530_sas_set_one_parameter(GlobalVar.FgSasUserInputType.CG_STATIC,                  device_index);
                    multi_50530_sas_set_one_parameter(GlobalVar.FgSasUserInputType.ALPHA_STATIC,               device_index);
                    multi_50530_sas_set_one_parameter(GlobalVar.FgSasUserInputType.BETA_STATIC,                device_index);
                }
                //
                // DYNAMIC
                //
                multi_50530_sas_set_one_parameter(GlobalVar.FgSasUserInputType.PV_TECH_DYNAMIC,            device_index);
                multi_50530_sas_set_one_parameter(GlobalVar.FgSasUserInputType.IMPP_DYNAMIC,               device_index);
                multi_50530_sas_set_one_parameter(GlobalVar.FgSasUserInputType.UMPP_DYNAMIC,               device_index);
                multi_50530_sas_set_one_parameter(GlobalVar.FgSasUserInputType.SETTLE_TIME_DYNAMIC,        device_index);

                // The same rule applies to the dynamic coefficients: they are sent only when
                // pv_tech_dynamic is 0.
                if (fg_sas_struct.pv_tech_dynamic == 0)
                {
                    multi_50530_sas_set_one_parameter(GlobalVar.FgSasUserInputType.FFU_DYNAMIC,                device_index);
                    multi_50530_sas_set_one_parameter(GlobalVar.FgSasUserInputType.FFI_DYNAMIC,                device_index);
                    multi_50530_sas_set_one_parameter(GlobalVar.FgSasUserInputType.CU_DYNAMIC,                 device_index);
                    multi_50530_sas_set_one_parameter(GlobalVar.FgSasUserInputType.CR_DYNAMIC,                 device_index);
                    multi_50530_sas_set_one_parameter(GlobalVar.FgSasUserInputType.CG_DYNAMIC,                 device_index);
                    multi_50530_sas_set_one_parameter(GlobalVar.FgSasUserInputType.ALPHA_DYNAMIC,              device_index);
                    multi_50530_sas_set_one_parameter(GlobalVar.FgSasUserInputType.BETA_DYNAMIC,               device_index);
                }
                multi_50530_sas_set_one_parameter(GlobalVar.FgSasUserInputType.SETTING_FILE_DYNAMIC,       device_index);
                multi_50530_sas_set_one_parameter(GlobalVar.FgSasUserInputType.ENABLE_TEST_DYNAMIC,        device_index);

                //
                // Set from & duration list
                //
                for (int i = 0; i < multi_50530_sas_dynamic_duration_list.Count; i++)
                {
                    // At most 50 entries fit; with 60 durations, entries 0 to 49 are copied and
                    // the rest are dropped with a log line.
                    if (i >= 50)
                    {
                        System.Diagnostics.Debug.WriteLine("### Multi ### line_number >= GlobalVar.SAS_DYNAMIC_TEST_MAX_NUM!");
                        break;
                    }

                    fg_sas_struct.test_from_dynamic[i] = multi_50530_sas_dynamic_from_list[i];
                    fg_sas_struct.test_duration_dynamic[i] = multi_50530_sas_dynamic_duration_list[i];
                }

                // The start points and durations are sent only after the copy loop has filled
                // them.
                multi_50530_sas_set_one_parameter(GlobalVar.FgSasUserInputType.TEST_FROM_DYNAMIC,          device_index);
                multi_50530_sas_set_one_parameter(GlobalVar.FgSasUserInputType.TEST_DURATION_DYNAMIC,      device_index);
                //
                // OTHER
                //
                multi_50530_sas_set_one_parameter(GlobalVar.FgSasUserInputType.STOP_BY_ERROR,              device_index);
                multi_50530_sas_set_one_parameter(GlobalVar.FgSasUserInputType.SAVE_RAW_DATA,              device_index);
                multi_50530_sas_set_one_parameter(GlobalVar.FgSasUserInputType.SAME_SETTING,               device_index);
                multi_50530_sas_set_one_parameter(GlobalVar.FgSasUserInputType.STATIC_UI_MODE,             device_index);
                multi_50530_sas_set_one_parameter(GlobalVar.FgSasUserInputType.STATIC_POWER_MODE,          device_index);
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Multi ### multi_50530_sas_write_current_setting_to_specific_device() exception!");
            }
        }

        /// <summary>
        /// Writes one configuration row's voltage, current, power, optional resistance and
        /// OVP/OCP/OPP limits to a device. Remote is forced on during the writes, and each value is
        /// only sent when it differs from the device's current preset.
        /// </summary>
        private void write_this_setting_to_this_device(int setting_index, int device_index)
        {
            ushort percentage = 0;
            bool ret = true;
            byte[] buf = new byte[512];
            float nominal_value = 0.0f;
            ushort address = 0;

            try
            {
                //
                // Store remote status
                //
                bool old_remote_status = GlobalVar.get_remote_on(device_index);

                //
                // Force remote on
                //
                ushort cmd = 0xFF00;
                // 0xFF00 turns remote on; the writes below rely on it being on.
                GlobalVar.send_remote_command(device_index, cmd);

                // The current presets and limits are read once up front and compared with the
                // configured values by exact float equality, so even a tiny difference causes a
                // write.
                float old_vSet = GlobalVar.mDeviceInfo.getPresetVoltage(device_index);
                float old_cSet = GlobalVar.mDeviceInfo.getPresetCurrent(device_index);
                float old_pSet = GlobalVar.mDeviceInfo.getPresetPower(device_index);
                float old_rSet = GlobalVar.mDeviceInfo.getPresetResistance(device_index);
                float old_OVP = GlobalVar.mDeviceInfo.getOVP(device_index);
                float old_OCP = GlobalVar.mDeviceInfo.getOCP(device_index);
                float old_OPP = GlobalVar.mDeviceInfo.getOPP(device_index);

                //
                // Write Voltage
                //
                float vSet = list_multi_conf_preset_V[setting_index];
                if (vSet != old_vSet)
                {
                    nominal_value = GlobalVar.mDeviceInfo.getNominalVoltage(device_index);
                    address = 0x1F4;
                    // Each value is converted to a percentage of the device's nominal value before
                    // being written to its register. Voltage uses 0x1F4, current 0x1F5, power
                    // 0x1F6 and resistance 0x1F7.
                    percentage = GlobalVar.RealValueToPercentValue(vSet, nominal_value);
                    ret = GlobalVar.write_single_register(device_index, percentage, address);
                }
                //
                // Write Current
                //
                float cSet = list_multi_conf_preset_A[setting_index];
                if (cSet != old_cSet)
                {
                    nominal_value = GlobalVar.mDeviceInfo.getNominalCurrent(device_index);
                    address = 0x1F5;
                    percentage = GlobalVar.RealValueToPercentValue(cSet, nominal_value);
                    ret = GlobalVar.write_single_register(device_index, percentage, address);
                }
                //
                // Write Power
                //
                float pSet = list_multi_conf_preset_W[setting_index];
                if (pSet != old_pSet)
                {
                    nominal_value = GlobalVar.mDeviceInfo.getNominalPower(device_index);
                    address = 0x1F6;
                    percentage = GlobalVar.RealValueToPercentValue(pSet, nominal_value);
                    ret = GlobalVar.write_single_register(device_index, percentage, address);
                }
                //
                // Write Resistance
                //
                if (fg_resistance_support)
                {
                    float rSet = list_multi_conf_preset_R[setting_index];
                    if (rSet != old_rSet)
                    {
                        nominal_value = GlobalVar.mDeviceInfo.getNominalResistanceMax(device_index);
                        address = 0x1F7;
                        percentage = GlobalVar.RealValueToPercentValue(rSet, nominal_value);
                        ret = GlobalVar.write_single_register(device_index, percentage, address);
                    }
                }
                //
                // OVP
                //
                float ovp = list_multi_conf_OVP[setting_index];

                if (ovp != old_OVP)
                {
                    // OVP is scaled against nominal voltage and written to 0x226; OCP and OPP
                    // follow the same pattern with nominal current at 0x229 and nominal power at
                    // 0x22C.
                    nominal_value = GlobalVar.mDeviceInfo.getNominalVoltage(device_index);
                    address = 0x226;
                    percentage = GlobalVar.RealValueToPercentValue(ovp, nominal_value);
                    ret = GlobalVar.write_single_register(device_index, percentage, address);
                }
                //
                // OCP
                //
                float ocp = list_multi_conf_OCP[setting_index];

                if (ocp != old_OCP)
                {
                    nominal_value = GlobalVar.mDeviceInfo.getNominalCurrent(device_index);
                    address = 0x229;
                    percentage = GlobalVar.RealValueToPercentValue(ocp, nominal_value);
                    ret = GlobalVar.write_single_register(device_index, percentage, address);
                }

                //
                // OPP
                //
                float opp = list_multi_conf_OPP[setting_index];

                if (opp != old_OPP)
                {
                    nominal_value = GlobalVar.mDeviceInfo.getNominalPower(device_index);
                    address = 0x22C;
                    percentage = GlobalVar.RealValueToPercentValue(opp, nominal_value);
                    ret = GlobalVar.write_single_register(device_index, percentage, address);
                }

                //
                // Restore remote status
                //
                if (!old_remote_status)
                    GlobalVar.send_remote_command(device_index, 0);

                //
                // Update preset on GUI & on flash global variable
                //
                GlobalVar.mDeviceInfo.read_device_status_preset_actual(device_index);
            }
            catch
            {
                // An exception skips both the remote restore and the read-back, so the device can
                // be left in remote.
                System.Diagnostics.Debug.WriteLine("### Multi ### write_this_setting_to_this_device() exception!");
            }
        }

        private void Tab_USB_Click(object sender, EventArgs e)
        {
            // Clicking the terminal tabs clears any typed command.
            textBox_Cmd.Text = "";
        }

        private void Tab_USB_SelectedIndexChanged(object sender, EventArgs e)
        {
            //
            // Ignore wrong index on first tick
            //
            if (multi_timer_first_tick)
                return;

            // The log tab follows the terminal tab, and the tab index doubles as the terminal
            // command type.
            tabLog.SelectedIndex = Tab_USB.SelectedIndex;
            terminal_cmd_type = Tab_USB.SelectedIndex;
            terminal_check_if_show_cmd_input_button();
            //
            // Check script destination
            //
            if (2 == terminal_cmd_type)
            {
                bool ret = multi_script_check_destination_usertext(script_file_name);

                if (ret == false)
                    script_start_stop_state = 3;
                else
                    script_start_stop_state = 0;

                GlobalVar.mDeviceInfo.setScriptStartStopState(selected_device_index, script_start_stop_state);
                script_refresh_ui();
            }
        }

        private void listBox_SCPI_Click(object sender, EventArgs e)
        {
            // A click with no item selected leaves the command text unchanged; otherwise the
            // selected SCPI entry's text becomes the command.
            if (listBox_SCPI.SelectedItem != null)
                textBox_Cmd.Text = listBox_SCPI.SelectedItem.ToString();
        }
    }
}
