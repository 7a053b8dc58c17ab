/*
 * Builds and prepares a form that drives several connected devices at once from one grid.
 * MultiControl_Load runs the setup in a fixed order. It sets up language texts and reads cmd.ini,
 * then fills dataGridView_multi through add_all_devices_to_list and makes the first row's device
 * the selected one. After that it adds the header checkbox column, sends the remote command to
 * checked devices, loads script, sequence and logging settings, and starts timer1 last. Each grid
 * row carries its device index in Tag. Later loops stop at a row whose Tag is null, skip the 9999
 * dummy row and skip disconnected devices. selected_device_index, picked from the first row, is
 * the device that seqlog_load_default and the script-file check read settings for.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Runtime.CompilerServices;        // for CallerLineNumber
using System.Threading;
using System.Diagnostics;                   // for Stopwatch function
using System.Runtime.InteropServices;       // for virtual key code

#region For 360 degree viewpoint: add_all_devices_to_list(), set_header_checkbox_and_group_button(), multi_set_psb_panel_visible().

namespace Easy_Power
{
    public partial class MultiControl : Form
    {
        /// <summary>
        /// Copies usable devices from the main list view into dataGridView_multi, one row per
        /// device, cloning row 0 as the template. Add-rows is turned on first so a new-row
        /// placeholder exists, which gives Rows[0] something to clone even when the grid is empty.
        /// It is turned off again at the end. If an exception escapes, the catch runs before that
        /// reset, so the placeholder and reset_multi_row_index are both skipped.
        /// </summary>
        private void add_all_devices_to_list()
        {
            try
            {
                dataGridView_multi.AllowUserToAddRows = true;

                #region This is for loop to find all devices on MainForm rows.

                // Starts at list position 1, so list item 0 is never read. index counts list
                // positions, not added rows: skipped devices still use up a position, and a kept
                // device's row shows this position in cell 1.
                int index = 1;
                // With max_device_number of 5, positions 1 to 5 are examined and the loop breaks
                // on reaching 6, whatever the list length.
                while (index < (GlobalVar.listView_device_g.Items.Count))
                {
                    //1. check number is over 5, if over abort!
                    if (index > GlobalVar.max_device_number)
                    {
                        Debug.WriteLine("### Multi ### Multi control can only support up to {0} devices!", GlobalVar.max_device_number);
                        break;
                    }
                    // The list item's Tag must hold an int device index. That index, not the list
                    // position, is what every mDeviceInfo call below and the row Tag use. A device
                    // is skipped when its connect type is 0, its serial is already listed, or it
                    // reports disconnected; these checks run in that order.
                    int device_index = (int)GlobalVar.listView_device_g.Items[index].Tag;

                    //2. In general mode, skip the device that use by another APP, since we can't control it at same time!
                    if (0 == GlobalVar.mDeviceInfo.getConnectType(device_index))      // 0 = In Use by another APP.
                    {
                        Debug.WriteLine("### Multi ### Device with index {0} is in use by another APP! Do not add it to list!", device_index);
                        index++;
                        continue;
                    }

                    //5. Check the device serial number is on the list already! prvent from 2 same device added in MultiControl.
                    string serial_number = GlobalVar.mDeviceInfo.getSerialNumber(device_index);
                    // Duplicates are detected by serial number against rows already in the grid,
                    // so the first list position holding a given serial wins.
                    if (is_this_serial_already_on_the_list(serial_number))
                    {
                        Debug.WriteLine("### Multi ### Find device with same serial nmumber! i = {0}", index);
                        index++;
                        continue;
                    }

                    //6. 10/26/2015, check the device is disconnect or not, disconnect devide do not added to the list!
                    if (GlobalVar.mDeviceInfo.getDisconnect(device_index))
                    {
                        // Skipped devices still advance index, so the next kept device's row shows
                        // a higher position number.
                        Debug.WriteLine("### Multi ### device dsconnected. i = {0}", index);
                        index++;
                        continue;
                    }

                    //7. If not demo mode, this is to open all devices in advance!
                    if (GlobalVar.boolDemoMode == false)
                    {
                        // Only outside demo mode, and only for a device not already open, an open
                        // is attempted. A failed open is followed by closeDevice and a debug line,
                        // but the device is still added as a row below.
                        bool open = GlobalVar.mDeviceInfo.getIsOpen(device_index);
                        if (!open)
                        {
                            if (GlobalVar.mDeviceInfo.openDevice(device_index) == false)
                            {
                                GlobalVar.mDeviceInfo.closeDevice(device_index);
                                Debug.WriteLine("### Multi ### add_all_devices_to_list() open device error!");
                            }
                            else
                            {
                                // Only a successful open marks the device as shown.
                                GlobalVar.mDeviceInfo.setIsShow(device_index, true);
                            }
                        }
                    }
                    //8. Add device product, model, user text, D_SUB port, port in use.
                    string product_name = GlobalVar.mDeviceInfo.getModelName(device_index);    //product name
                    // The user text is wrapped for the fixed-height row below.
                    string user_settings = GlobalVar.mDeviceInfo.getUserText(device_index);    //user text name

                    //1/24/2018 to fix multicontrol - User Setting Column not fitting in box
                    {
                        // The length is taken before any insert, so both tests use the original
                        // length. For 40 characters, a newline goes at 15, making 41 characters.
                        // The second goes at index 32, which lands before original character 31,
                        // so the second line holds originals 15 to 30 and the third the rest. Text
                        // of 16 to 30 characters gets only the first break.
                        int user_settings_length = user_settings.Length;
                        int word_per_row = 15;

                        if (user_settings_length > word_per_row)
                            user_settings = user_settings.Insert(word_per_row, "\n");

                        if (user_settings_length > word_per_row * 2)
                            user_settings = user_settings.Insert(word_per_row * 2 + 2, "\n");
                    }

                    // Every added device is reset to group 0 here, whether or not its row ends up
                    // with a matched class.
                    GlobalVar.mDeviceInfo.setMultiGroupNumber(device_index, 0);     // group 0.
                    // Use IP instead of Com port, when device is in LAN mode!
                    string port_USB_LAN = "";
                    // Only a USB connect type shows the COM port; any other type shows the address
                    // from getIpAddrSearch.
                    if (GlobalVar.mDeviceInfo.getConnectType(device_index) == (int)GlobalVar.device_connect_type.USB)        // try to connect USB!
                    {
                        port_USB_LAN = GlobalVar.mDeviceInfo.getCOMPort(device_index);         //COM port
                    }
                    else
                    {
                        port_USB_LAN = GlobalVar.mDeviceInfo.getIpAddrSearch(device_index);
                    }

                    #region This is to fill in info on the row in sequence.

                    // device_class doubles as the not-found marker. It ends nonzero only when a
                    // ClassId entry parses and equals the device's class ID. A non-matching entry
                    // resets it to 0, and TryParse already leaves 0 for an entry that does not
                    // parse.
                    int device_class = 0;
                    // Every added row, matched or not, gets this fixed height in pixels.
                    int row_height = 45;

                    // Rows[0] is the first device row once one exists, or the placeholder while
                    // the grid is still empty.
                    DataGridViewRow mydgvRow = (DataGridViewRow)dataGridView_multi.Rows[0].Clone();
                    for (int j = 0; j < GlobalVar.ClassId.Length; ++j)
                    {
                        if (int.TryParse(GlobalVar.ClassId[j], out device_class))
                        {
                            if (device_class == GlobalVar.mDeviceInfo.getClassID(device_index))
                            {
                                // Cell 1 gets the list position, cell 3 the icon, cells 4 to 6
                                // product, user text and port, and Tag the real device index. Cell
                                // 2 is left as cloned.
                                mydgvRow.Cells[1].Value = index;                                                            //index

                                DataGridViewImageCell device = mydgvRow.Cells[3] as DataGridViewImageCell;              //device
                                int multi_device_icon_index = GlobalVar.mDeviceInfo.getMultiDeviceIconIndex(device_index);
                                // The icon index from the device info must be within
                                // imageList_device_g, or Images throws and the outer catch ends
                                // the whole pass.
                                device.Value = GlobalVar.imageList_device_g.Images[multi_device_icon_index];

                                mydgvRow.Cells[4].Value = product_name;                                                    //product name
                                mydgvRow.Cells[5].Value = user_settings;                                                   //user text name
                                mydgvRow.Cells[6].Value = port_USB_LAN;                                                    //port in use
                                mydgvRow.Tag = device_index;     //put actual index as the "index" to every device row.
                                mydgvRow.Height = row_height;
                                dataGridView_multi.Rows.Add(mydgvRow);                                                      //add to multicontrol rows.
                                // A newly listed device starts unchecked in the group logic; the
                                // grid checkbox column is rebuilt unchecked during form load.
                                GlobalVar.mDeviceInfo.setMultiCheck(device_index, false);
                                break;      // break the for loop!
                            }
                            else
                            {
                                device_class = 0;

                                continue;
                            }
                        }
                    }
                    // No ClassId matched, so the row is still added but holds only position,
                    // product name, Tag and height. Icon, user text and port stay as cloned, and
                    // the multi-check flag is not reset.
                    if (device_class == 0)                   // model is not suppport!
                    {
                        Debug.WriteLine("### Multi ### Add device class ID Error!");
                        mydgvRow.Cells[1].Value = index;                                                //index
                        mydgvRow.Cells[4].Value = product_name;                                         //product name
                        mydgvRow.Tag = device_index;
                        mydgvRow.Height = row_height;
                        dataGridView_multi.Rows.Add(mydgvRow);                                          //add to multicontrol rows.
                    }
                    #endregion

                    index++;
                }

                #endregion

                // Removes the placeholder, so later loops normally see only device rows. Their
                // null-Tag break guards the case where it remains.
                dataGridView_multi.AllowUserToAddRows = false;

                reset_multi_row_index();                // it has multi_set_psb_panel_visible() --> change columns
            }
            catch
            {
                Debug.WriteLine("### Multi ### add_all_devices_to_list() exception!");
            }
        }
        /// <summary>
        /// Chooses which panel set is visible for the current device type from
        /// fg_psb_negative_support, fg_device_10000_support and multi_class_id. The psb and
        /// standard preset/protection panels are shown and enabled as exact opposites, so only one
        /// pair is ever active. Class 68 leaves the source option selected and class 67 the sink
        /// option, and both disable the source/sink panel. Any other class leaves
        /// fg_xyTable_iu_source_sink as it was and the panel enabled.
        /// </summary>
        private void multi_set_psb_panel_visible()
        {
            //9.1.5 to fix multicontrol not process panel_preset.visible when changing PSW supporting flag
            {
                panel_preset_psb.Visible = fg_psb_negative_support;
                panel_protection_psb.Visible = fg_psb_negative_support;
                panel_preset_psb.Enabled = fg_psb_negative_support;
                panel_protection_psb.Enabled = fg_psb_negative_support;
                panel_preset.Visible = !fg_psb_negative_support;
                panel_protection.Visible = !fg_psb_negative_support;
                panel_preset.Enabled = !fg_psb_negative_support;
                panel_protection.Enabled = !fg_psb_negative_support;
            }

            // ui_table_visible_flag true means the source/sink panel is shown instead of the UI
            // table panel.
            bool ui_table_visible_flag = false;
            bool iu_source_sink_visible_flag = true;

            // Either support flag alone is enough to switch from the UI table panel to the
            // source/sink panel.
            if (fg_psb_negative_support || fg_device_10000_support)
                ui_table_visible_flag = true;

            // Only these two class IDs change the radio state; for others the radios just mirror
            // whatever fg_xyTable_iu_source_sink already holds.
            if (68 == multi_class_id)            // PSW3 & PSW480-0.96
            {
                iu_source_sink_visible_flag = false;
                fg_xyTable_iu_source_sink = true;
            }
            else if (67 == multi_class_id)       // PSW 750-4.5 & PSW160-13.5
            {
                iu_source_sink_visible_flag = false;
                fg_xyTable_iu_source_sink = false;
            }

            #region This is to process device 10000/541XX/PSB/PSW.

            // The UI table panel and the source/sink panel use opposite visibility, so exactly one
            // is visible. The source/sink panel's Enabled state comes from the class ID, not from
            // this flag.
            panel_ui_table.Enabled = !ui_table_visible_flag;
            panel_ui_table.Visible = !ui_table_visible_flag;

            panel_iu_source_sink.Enabled = iu_source_sink_visible_flag;
            panel_iu_source_sink.Visible = ui_table_visible_flag;

            // The two radios are set from one flag, so exactly one of them ends checked.
            radioButton_iu_source.Checked = fg_xyTable_iu_source_sink;
            radioButton_iu_sink.Checked = !fg_xyTable_iu_source_sink;

            #endregion

            #region This is to process sequence panel.
            // The sequence row panel swaps on the same flag as the preset panels.
            panel_sequence_row.Visible = !fg_psb_negative_support;
            panel_sequence_row_psb.Visible = fg_psb_negative_support;
            #endregion
        }

        /// <summary>
        /// Load handler that sets the form up step by step. Several steps depend on earlier ones:
        /// selected_device_index is set from the grid before the support-flag reset and
        /// seqlog_load_default, and the checkbox column replaces column 0 only after the rows
        /// exist. Any exception inside the outer try jumps to its catch, and every later step,
        /// including starting timer1, is skipped.
        /// </summary>
        private void MultiControl_Load(object sender, EventArgs e)
        {
            try
            {
                // device_index is reused by each per-row loop below.
                int device_index = 0;
                bool reset_script_cmd_index = false;
                bool semi_f47_active = false;

                #region This is to Set form style, and language of all buttom.
                // The title combines a fixed name, a version tag with an optional beta suffix, and
                // the localized form name. A production-mode suffix is appended further down.
                string title_multi = GlobalVar.language_general_multi_control;
                string ver = " - V2.25";
                if (GlobalVar.beta_release)
                    ver += " - B012";

                this.Text = "EA Power Control" + ver + " - " + title_multi;
                // The global flag is set early, before any step that could throw.
                GlobalVar.multi_control_open = true;
                //4/6/2016 Added for Universal Input Selection Tooltip!
                toolTip_number_of_index_upload.SetToolTip(this.textBox_din_en_50530_simulation_day_et_data_upload_size, GlobalVar.language_fg_number_index_upload);
                toolTip_number_of_index_upload.SetToolTip(this.textBox_din_en_50530_simulation_day_ui_data_upload_size, GlobalVar.language_fg_number_index_upload);
                toolTip_sas_select_device.SetToolTip(this.comboBox_sas_select_device, GlobalVar.language_fg_select_device_then_config);
                //7/15/2019 Add PRODUCTION_MODE
                if (GlobalVar.update_production_mode)
                    this.Text += " - " + GlobalVar.language_production_mode;

                //1/8/2019 Include language, start/stop
                label_start_sine.Text = GlobalVar.language_general_start;
                // Every start label gets the same localized text, and the stop labels below get
                // the stop text.
                label_start_triangle.Text = GlobalVar.language_general_start;
                label_start_rectangle.Text = GlobalVar.language_general_start;
                label_start_trapezoid.Text = GlobalVar.language_general_start;
                label_start_din.Text = GlobalVar.language_general_start;
                label_start_arbitrary.Text = GlobalVar.language_general_start;
                label_start_ramp.Text = GlobalVar.language_general_start;
                label_start_xyTable.Text = GlobalVar.language_general_start;
                label_start_pvTable.Text = GlobalVar.language_general_start;
                label_start_fcTable.Text = GlobalVar.language_general_start;
                label_bat_static_discharge_start.Text = GlobalVar.language_general_start;
                label_bat_dynamic_discharge_start.Text = GlobalVar.language_general_start;
                label_start_sequence.Text = GlobalVar.language_general_start;
                label_start_mppt1.Text = GlobalVar.language_general_start;
                label_start_mppt2.Text = GlobalVar.language_general_start;
                label_start_mppt3.Text = GlobalVar.language_general_start;
                label_start_mppt4.Text = GlobalVar.language_general_start;

                label_stop_sine.Text = GlobalVar.language_general_stop;
                label_stop_triangle.Text = GlobalVar.language_general_stop;
                label_stop_rectangle.Text = GlobalVar.language_general_stop;
                label_stop_trapezoid.Text = GlobalVar.language_general_stop;
                label_stop_din.Text = GlobalVar.language_general_stop;
                label_stop_arbitrary.Text = GlobalVar.language_general_stop;
                label_stop_ramp.Text = GlobalVar.language_general_stop;
                label_stop_xyTable.Text = GlobalVar.language_general_stop;
                label_stop_pvTable.Text = GlobalVar.language_general_stop;
                label_stop_fcTable.Text = GlobalVar.language_general_stop;
                label_bat_static_discharge_stop.Text = GlobalVar.language_general_stop;
                label_bat_dynamic_discharge_stop.Text = GlobalVar.language_general_stop;
                label_stop_sequence.Text = GlobalVar.language_general_stop;
                label_stop_mppt1.Text = GlobalVar.language_general_stop;
                label_stop_mppt2.Text = GlobalVar.language_general_stop;
                label_stop_mppt3.Text = GlobalVar.language_general_stop;
                label_stop_mppt4.Text = GlobalVar.language_general_stop;

                // Called here before any device is selected, and again once the first grid row
                // sets selected_device_index.
                refresh_header_info();
                // Cleared so no leftover upload status shows at open.
                label_sine_uploading.Text = "";

                #endregion

                #region Read [USERCMD] from cmd.ini for MultiControl.

                //1.Initial ConfigIni, this will not refreash until whole program terminate! The purpose of this structure
                // inti is for avoid open the same ini by ConfigForm then refreash twice!
                iniReader = new INIHelper(GlobalVar.USER_PUBLIC_DOC + "\\device_info\\cmd.ini");
                
                //2.Read [USERCMD] data from cmd.ini file.
                iniReader.GetAllKeyValues("USERCMD", out GlobalVar.User_Cmd_Name, out GlobalVar.User_Cmd_Data);

                #endregion

                #region Check the selected devices is avaiable to use, after opening the multicontroler!
                {
                    // The grid is filled only after cmd.ini's USERCMD names and data are loaded
                    // into the two global arrays.
                    add_all_devices_to_list();
                }
                #endregion

                #region //Load the 1st connected device to MultiControl, in case of multicontrol never be used, or all MultiCartlist row are closed when close MultiControl!
                // The loop breaks after its first row, so only row 0 becomes the selected device.
                // With no rows, selected_device_index keeps its prior value.
                foreach (DataGridViewRow row in this.dataGridView_multi.Rows)
                {
                    selected_device_index = (int)row.Tag;
                    refresh_header_info();
                    break;
                }
                #endregion

                #region Initial multi_current_related nominal and support flag.
                // Runs only after selected_device_index has been set above.
                multi_fg_reset_nominal_and_support_flag();
                #endregion

                #region Initial record_list_array
                // One list is allocated per device slot; record_list_array must be at least
                // max_device_number long.
                for (int cc = 0; cc < GlobalVar.max_device_number; cc++)
                    record_list_array[cc] = new List<string>();
                #endregion

                #region Remote Terminal part
                // The menu is cleared first, so it ends up holding exactly two entries: clear,
                // then save log.
                contextMenuStrip1.Items.Clear();
                contextMenuStrip1.Items.Add(GlobalVar.language_terminal_clear);
                contextMenuStrip1.Items.Add(GlobalVar.language_general_save_log);
                #endregion

                #region PSB, PSW: process the V_Set, I_Set, OVP, OPP.
                // Runs after the support-flag reset above, so the panel choice uses the flags for
                // the selected device.
                multi_set_psb_panel_visible();
                #endregion

                #region 50530-SAS Profile Upload: static info.
                // Both SAS grids are set up before the language font pass below, so their controls
                // exist when fonts are changed.
                multi_50530_sas_init_static_dataGridView();
                #endregion

                #region 50530-SAS Profile Upload: dynamic info.
                multi_50530_sas_init_dynamic_dataGridView();
                #endregion

                #region Chinese language: use smaller font size.
                // At this point the Sandia advanced tab page has not yet been removed, so its
                // controls also get the smaller font.
                if (1 == GlobalVar.enumLanguage)
                    multi_set_smaller_font_size_for_chinese();
                #endregion

                #region to read the linger setting on the device from previous session!
                // The per-row pattern used in this method: stop at a row with null Tag (the
                // placeholder, always last), skip the 9999 dummy row, and skip disconnected
                // devices.
                foreach (DataGridViewRow row in this.dataGridView_multi.Rows)
                {
                    if (row.Tag == null)    // this will happen if Added Rows is still there!
                        break;

                    device_index = (int)row.Tag;
                    if (device_index == 9999)           // this is dummy row for dummy input sink.
                        continue;
                    if (GlobalVar.mDeviceInfo.getDisconnect(device_index))
                        continue;

                    // Runs for every listed connected device, checked or not.
                    GlobalVar.mDeviceInfo.read_device_status_preset_actual(device_index);
                }

                #endregion

                #region Add checkbox column and its event handler
                // The existing column 0 is replaced by a new checkbox column. The new cells start
                // with null values, which Convert.ToBoolean reads as false, so every row begins
                // unchecked.
                dataGridView_multi.Columns.RemoveAt(0);
                DataGridViewCheckBoxColumn cbColumnHeader = new DataGridViewCheckBoxColumn();
                cbColumnHeader.Width = 20;
                cbColumnHeader.Name = "CheckBoxes";
                cbColumnHeader.HeaderText = "";
                cbColumnHeader.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dataGridView_multi.Columns.Insert(0, cbColumnHeader);
                // Row -1 is the header row, so this gets the header cell of column 0. The 14-pixel
                // checkbox is placed a quarter of the width in, minus 2, and centred vertically.
                // For a 20x30 header this means x+3 and y+8.
                Rectangle rect = dataGridView_multi.GetCellDisplayRectangle(0, -1, true);
                rect.X = rect.Location.X + rect.Width / 4 - 2;
                rect.Y = rect.Location.Y + ((rect.Height / 2) - 7);
                cbHeader = new CheckBox();
                cbHeader.Name = "checkboxHeader";
                cbHeader.Size = new Size(14, 14);
                cbHeader.Location = rect.Location;
                // The header checkbox is a child control of the grid, so it draws over the header
                // cell; its handler is wired before it is added.
                cbHeader.CheckedChanged += new EventHandler(cbHeader_CheckedChanged);
                dataGridView_multi.Controls.Add(cbHeader);
                #endregion

                #region Add command list
                // The list is cleared and refilled in array order, so list positions match
                // MOBUS_COMMAND_STR_ARRAY indices.
                listBox_ModBus.Items.Clear();
                for (int i = 0; i < GlobalVar.MOBUS_COMMAND_STR_ARRAY.Length; ++i)
                    listBox_ModBus.Items.Add(GlobalVar.MOBUS_COMMAND_STR_ARRAY[i]);
                #endregion

                #region Set remote ON for all checked devices.
                // 0xff00 is the Modbus coil ON value, sent for devices whose rows are checked.
                // Since the new checkbox column starts unchecked, this depends on how that method
                // reads the check state.
                multi_remote_on_off_for_all_checked_devices(0xff00);
                #endregion

                // Called after the remote command, at the end of the device setup steps.
                close_all_device();

                #region For multiplot & sequence logging, data format: initialize...
                // The stopwatch is only created here; nothing in this method starts it.
                stopWatch_sequence_elapsed = new Stopwatch();

                // The status label is positioned by hand, added to the form and brought to front
                // so it draws above anything overlapping that spot.
                label_seq_log_status.Location = new Point(550, 320);
                label_seq_log_status.Name = "multi_seq_log_status";
                label_seq_log_status.Size = new Size(500, 20);
                label_seq_log_status.Visible = true;
                label_seq_log_status.Text = GlobalVar.language_seq_stopped + " " + GlobalVar.language_seq_log_and + " " + GlobalVar.language_log_stopped;
                label_seq_log_status.ForeColor = Color.Black;
                label_seq_log_status.Font = new Font("Calibri", (float)(9.0), FontStyle.Regular);
                label_seq_log_status.AutoSize = false;
                label_seq_log_status.TextAlign = ContentAlignment.MiddleRight;
                this.Controls.Add(label_seq_log_status);
                label_seq_log_status.BringToFront();
                #endregion

                #region Set unit labels.
                label_V_actual.Text = GlobalVar.language_general_v;
                label_V_preset.Text = GlobalVar.language_general_v;
                label_W_actual.Text = GlobalVar.language_general_w;
                label_W_preset.Text = GlobalVar.language_general_w;
                label_V_ovp.Text = GlobalVar.language_general_v;
                label_W_opp.Text = GlobalVar.language_general_w;
                #endregion

                // Minimum function-generator step of 100 microseconds. The float cast makes 100 /
                // 1000 give 0.1 ms instead of integer 0.
                fg_minimum_time_us = 100;
                fg_minimum_time_ms = (float)(fg_minimum_time_us) / 1000;

                // The sequence structure and feature types are initialised before the battery
                // logging defaults are read.
                fg_init_sequence_setup_struct();
                fg_init_feature_type();

                #region Read the sequence file from ext.ini. v3.15
                fg_battery_test_logging_options_load_default();
                #endregion

                #region Add user file history info.
                //get current file name in cmd.ini.
                script_file_name = iniReader.Read("TERMINAL", "USER_FILE_PATH");
                // The path is kept in script_file_name even when the file is missing; only the
                // text box is blanked.
                try
                {
                    if (File.Exists(script_file_name))
                        textBox_user_file_path.Text = script_file_name;
                    else
                        textBox_user_file_path.Text = "";
                }
                catch
                {
                    Debug.WriteLine("### Multi ### Show user file name exception!");
                }
                #endregion

                #region This is to check the script file only. Add Total number to label.
                // The script is checked against the selected device, even when the path is empty
                // or missing. The returned line count is shown as the total.
                script_total_cmd_line_num = GlobalVar.mDeviceInfo.check_script_file(selected_device_index, script_file_name);
                label_user_file_total_value.Text = script_total_cmd_line_num.ToString();

                #endregion

                #region Add user file log file name.
                //get current file log name in cmd.ini.
                script_log_file_name = iniReader.Read("TERMINAL", "USER_FILE_LOG_PATH");

                #endregion

                #region Get user file delay time in ms!
                try
                {
                    // All TERMINAL keys come through iniReader, opened on cmd.ini earlier in this
                    // method. If the delay does not parse, TryParse leaves 0, and the clamp below
                    // raises it to SCRIPT_DELAY_MINIMUM. For example, "abc" gives 0 and then the
                    // minimum.
                    string script_cmd_delay_str = iniReader.Read("TERMINAL", "USER_FILE_DELAY");
                    if (!int.TryParse(script_cmd_delay_str, out script_cmd_delay))
                        Debug.WriteLine("### Multi ### Read script delay error!");

                    if (script_cmd_delay < GlobalVar.SCRIPT_DELAY_MINIMUM)
                        script_cmd_delay = GlobalVar.SCRIPT_DELAY_MINIMUM;

                    // The control's Minimum is only set further down. A delay above its Maximum
                    // throws here, and the inner catch then skips the stop-refresh setting and the
                    // per-device delays.
                    numericUpDown_user_file_delay.Value = script_cmd_delay;

                    string script_stop_refresh_str = iniReader.Read("TERMINAL", "USER_FILE_STOP_REFRESH");
                    // Only the exact text "1" turns stop-refresh on; any other value, including
                    // empty, leaves it off.
                    script_stop_refresh = ("1" == script_stop_refresh_str) ? true : false;
                    checkBox_stop_refresh.Checked = script_stop_refresh;

                    // The clamped delay is pushed to every listed connected device, checked or
                    // not, using the same skip rules as before.
                    foreach (DataGridViewRow row in this.dataGridView_multi.Rows)
                    {
                        if (row.Tag == null)    // this will happen if Added Rows is still there!
                            break;

                        device_index = (int)row.Tag;
                        if (device_index == 9999)           // this is dummy row for dummy input sink.
                            continue;
                        if (GlobalVar.mDeviceInfo.getDisconnect(device_index))
                            continue;

                        GlobalVar.mDeviceInfo.setScriptCmdDelay(device_index, script_cmd_delay);
                    }
                }
                catch
                {
                    Debug.WriteLine("### Multi ### Read script exception!");
                }
                #endregion

                #region Get MPPT info. v3.15
                // Both SelectedIndex values must be valid for their combo boxes; an out-of-range
                // value throws into the outer catch and ends the load.
                comboBox_mppt_options_mode1.SelectedIndex = fg_mppt_options_struct.step1;
                comboBox_mppt_options_mode2.SelectedIndex = fg_mppt_options_struct.step2;
                #endregion

                #region Initialize "Command format" combobox and tab pages.
                // Index 1 selects each tab control's second page.
                comboBox_FunctionCode.SelectedIndex = 0;

                Tab_USB.SelectedIndex = 1;
                tabLog.SelectedIndex = 1;
                #endregion

                #region Load script config to Setting file!
                // The checkbox only mirrors the global start setting. In demo mode the whole
                // config panel is disabled.
                checkBox_load_config.Checked = GlobalVar.load_config_when_start_multi;//7022016 set based on the INI setting Default_Load_Config
                if (GlobalVar.boolDemoMode)
                    panel_config.Enabled = false;
                #endregion

                #region R mode on/off button
                // The R-mode button is set up entirely in code and added to the form. Its Click
                // handler is attached here, once per load.
                button_Rmode_onoff.Click += new System.EventHandler(button_Rmode_onoff_Click);
                button_Rmode_onoff.Text = GlobalVar.language_general_off;
                button_Rmode_onoff.Location = new Point(620, 76);
                button_Rmode_onoff.Size = new Size(48, 23);
                button_Rmode_onoff.BackColor = Color.FromArgb(173, 113, 49);
                button_Rmode_onoff.ForeColor = Color.White;
                Font fontTimes10_2 = new Font("Calibri", (float)(10.0), FontStyle.Regular);
                button_Rmode_onoff.Font = fontTimes10_2;
                button_Rmode_onoff.FlatStyle = FlatStyle.Flat;
                button_Rmode_onoff.FlatAppearance.BorderSize = 0;
                button_Rmode_onoff.FlatAppearance.BorderColor = Color.FromArgb(173, 113, 49);
                this.Controls.Add(button_Rmode_onoff);
                button_Rmode_onoff.BringToFront();

                // Without resistance support the button stays on the form but is hidden and
                // disabled.
                if (!fg_resistance_support)
                {
                    button_Rmode_onoff.Visible = false;
                    button_Rmode_onoff.Enabled = false;
                }
                #endregion

                #region Initial user command, this is a required step after change to dynamic array, otherwise fail to read data from unallocated location!
                for (int dv = 0; dv < GlobalVar.max_device_number; dv++)
                    GlobalVar.multi_logging_onefile_list[dv] = new List<string>();

                #endregion

                #region Add max/min limit to "Delay (ms)": for user CMD file
                // Set after the Value assignment above; the clamp there already keeps the value at
                // or above this minimum.
                numericUpDown_user_file_delay.Minimum = GlobalVar.SCRIPT_DELAY_MINIMUM;
                #endregion

                #region CommandTab to support Auto Complete
                // Suggestions come from the cmd_autoComplete collection and are both listed and
                // appended inline.
                textBox_Cmd.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                textBox_Cmd.AutoCompleteSource = AutoCompleteSource.CustomSource;
                textBox_Cmd.AutoCompleteCustomSource = cmd_autoComplete;
                #endregion

                #region get current setting from PSS via PC command: through Modbus: WHO_AM_I?
                // For each listed connected device, the script command index is reset to 0 and its
                // Modbus/SCPI command log is cleared. Only devices whose support structure reports
                // device_10k also have the semi F47 state read.
                DeviceSupportFlag fg_st = null;
                foreach (DataGridViewRow row in this.dataGridView_multi.Rows)
                {
                    if (row.Tag == null)    // this will happen if Added Rows is still there!
                        break;

                    device_index = (int)row.Tag;
                    if (device_index == 9999)           // this is dummy row for dummy input sink.
                        continue;
                    if (GlobalVar.mDeviceInfo.getDisconnect(device_index))
                        continue;

                    fg_st = GlobalVar.mDeviceInfo.device_get_support_structure(device_index);
                    if (fg_st.device_10k)   // 7/16/2020 PPV only
                    {
                        // The current and previous semi F47 flags are both stored from the same
                        // read value, so at start they agree.
                        semi_f47_active = GlobalVar.mDeviceInfo.get_semi_f47_active(device_index);
                        reset_script_cmd_index = semi_f47_active;
                        GlobalVar.mDeviceInfo.multi_set_semi_f47_active(device_index, semi_f47_active);
                        GlobalVar.mDeviceInfo.multi_set_semi_f47_active_previous(device_index, reset_script_cmd_index);
                    }

                    // Runs for every listed connected device, not only device_10k ones.
                    GlobalVar.mDeviceInfo.setScriptCmdIndex(device_index, 0);
                    GlobalVar.mDeviceInfo.clearModbusScpiCmdLog(device_index);
                }

                #endregion

                #region Sequence: read default setting and then apply!
                // Reads the selected device's sequence and log settings, including
                // logging_time_stamp_format, which the combo box below depends on.
                seqlog_load_default();
                #endregion

                #region Sandia model: check and remove sandia advanced profile
                // The advanced Sandia page is taken out of the tab control; the font pass above
                // already ran while it was still present.
                tabControl_sandia.TabPages.Remove(tabPage_sandia_advanced);
                #endregion

                #region EN 50530
                stopWatch_en_50530 = new Stopwatch();
                #endregion

                #region 11/18/2019 Log Time Stamp Format
                // Must run after seqlog_load_default, which sets logging_time_stamp_format. The
                // value must be a valid index for the combo box.
                comboBox_log_time_stamp_format.SelectedIndex = logging_time_stamp_format;
                label_log_time_stamp_format_example.Text = GlobalVar.get_log_time_stamp_format_example(logging_time_stamp_format);
                #endregion

                // Enabled as the final step, so the timer runs only if every earlier step finished
                // without an exception.
                timer1.Enabled = true;
            }
            catch
            {
                Debug.WriteLine("### Multi ### MultiControl_Load() exception!");
            }
        }

        /// <summary>
        /// Finds the per-device sequence/log settings file, named from the selected device's model
        /// and serial, for example model M and serial 7 give M-7.ini under seqlog\ini. If the file
        /// is missing, it is created with default settings first. It is then read into fields and
        /// controls through read_setting_from_ini.
        /// </summary>
        private void seqlog_load_default()
        {
            try
            {
                //find default ini setting by name!
                string ini_file_name = GlobalVar.mDeviceInfo.getModelName(selected_device_index) + "-" + GlobalVar.mDeviceInfo.getSerialNumber(selected_device_index) + ".ini";
                // The name uses selected_device_index, so this must run after a device has been
                // selected.
                seqlog_ini_file_name = GlobalVar.USER_PUBLIC_DOC + "\\seqlog\\ini\\" + ini_file_name;
                if (File.Exists(seqlog_ini_file_name) == false)     // if ini file not exist, create the file by default setting!
                {
                    // Creating defaults first means the read below always has a file to open,
                    // unless creation itself fails.
                    GlobalVar.mDeviceInfo.create_ini_with_default_setting(selected_device_index, seqlog_ini_file_name);
                }

                read_setting_from_ini(seqlog_ini_file_name);       // read the ini file setting, and then set parameter and radio button!
            }
            catch
            {
                Debug.WriteLine("### Multi ### seqlog_load_default() exception!");
            }
        }

        /// <summary>
        /// Loads sequence and logging settings from the given INI into fields and then the UI. The
        /// file is opened with a new iniReader_seqlog, replacing the previous reader. Flags become
        /// true only when the stored text is exactly "1". Numbers that do not parse log a debug
        /// line and are left at 0 by TryParse. After all fields are read, each one is pushed to its
        /// control by seqlog_set_one_parameter in a fixed order.
        /// </summary>
        private void read_setting_from_ini(string file_path_name)
        {
            try
            {
                iniReader_seqlog = new INIHelper(file_path_name);
                sequence_file_name = iniReader_seqlog.Read("Sequencing", "Sequencing_Path");
                sequence_repeat = (iniReader_seqlog.Read("Sequencing", "Sequencing_Repetition") == "1") ? true : false;
                string num_str = iniReader_seqlog.Read("Sequencing", "Number_Of_Repetition");
                // With an unparsable count, sequence_repeat_num becomes 0, which show_repeat_info
                // later shows as the target.
                if (!int.TryParse(num_str, out sequence_repeat_num))
                    Debug.WriteLine("### Multi ### Read repeat number error!");
                sequence_endless_loop = (iniReader_seqlog.Read("Sequencing", "Sequencing_Endless_Loop") == "1") ? true : false;
                logging_file_name = iniReader_seqlog.Read("Logging", "Logging_Path");
                num_str = iniReader_seqlog.Read("Logging", "Logging_Interval_MS");
                if (!int.TryParse(num_str, out logging_interval))
                    Debug.WriteLine("### Multi ### Read log_interval error!");
                logging_file_overwrite = (iniReader_seqlog.Read("Logging", "Logging_File_Overwrite") == "1") ? true : false;
                logging_start_with_seq = (iniReader_seqlog.Read("Logging", "Start_Log_With_Seq") == "1") ? true : false;
                logging_stop_with_seq = (iniReader_seqlog.Read("Logging", "Stop_Log_With_Seq") == "1") ? true : false;
                logging_stop_on_error = (iniReader_seqlog.Read("Logging", "Stop_Log_On_Error") == "1") ? true : false;
                // Only stop-on-error is written straight to its checkbox here; the other values
                // reach the UI through seqlog_set_one_parameter below.
                checkBox_stop_log_on_error.Checked = logging_stop_on_error;

                // The start and view log buttons are enabled only when a log path is set and that
                // file already exists.
                bool log_file_exist = false;
                if ("" != logging_file_name && File.Exists(logging_file_name))
                    log_file_exist = true;
                button_start_log.Enabled = log_file_exist;
                button_view_log.Enabled = log_file_exist;

                num_str = iniReader_seqlog.Read("Logging", "Logging_Time_Stamp_Format");
                // A failed parse leaves format 0, which the load handler then selects in the time
                // stamp combo box.
                if (!int.TryParse(num_str, out logging_time_stamp_format))
                    Debug.WriteLine("### Multi ### Read logging_time_stamp_format error!");

                // Each call pushes one already-read field to its control, so these come only after
                // every field above is set.
                seqlog_set_one_parameter(GlobalVar.SeqLogParaType.Seq_File_Name);
                seqlog_set_one_parameter(GlobalVar.SeqLogParaType.Seq_Repeat);
                seqlog_set_one_parameter(GlobalVar.SeqLogParaType.Seq_Repeat_Number);
                seqlog_set_one_parameter(GlobalVar.SeqLogParaType.Seq_Endless_Loop);
                seqlog_set_one_parameter(GlobalVar.SeqLogParaType.Log_File_Name);
                seqlog_set_one_parameter(GlobalVar.SeqLogParaType.Log_Interval);
                seqlog_set_one_parameter(GlobalVar.SeqLogParaType.Log_File_Overwrite);
                seqlog_set_one_parameter(GlobalVar.SeqLogParaType.Log_Start_With_Seq);
                seqlog_set_one_parameter(GlobalVar.SeqLogParaType.Log_Stop_With_Seq);
                seqlog_set_one_parameter(GlobalVar.SeqLogParaType.Log_Stop_On_Error);
                seqlog_set_one_parameter(GlobalVar.SeqLogParaType.Log_Time_Stamp_Format);
            }
            catch
            {
                Debug.WriteLine("### Multi ### read_setting_from_ini() exception!");
            }
        }

        /// <summary>
        /// Refreshes values tied to the device's nominal ratings in a set order. Flags are reset
        /// first, then decimal places are set, then max/min limits are applied, so later steps use
        /// the refreshed flags. One catch covers all three, so a failure skips the rest.
        /// </summary>
        private void multi_refresh_nominal_related_value()
        {
            try
            {
                multi_fg_reset_nominal_and_support_flag();
                multi_numericUpDown_set_decimal_places();
                multi_numeric_up_down_set_max_min();
            }
            catch
            {
                Debug.WriteLine("### Multi ### multi_refresh_nominal_related_value() exception!");
            }
        }
        /// <summary>
        /// Click handler for the R-mode button. For every checked, connected, non-dummy row, it
        /// first sends the remote-on command, waits 20 ms, and then writes the resistance-enable
        /// coil. The coil value is OFF (0x0000) when multi_op_mode is true and ON (0xff00) when it
        /// is false. A failed write only logs a debug line and the loop moves on to the next
        /// device.
        /// </summary>
        private void button_Rmode_onoff_Click(object sender, EventArgs e)
        {
            try
            {
                bool on_of_result = true;
                int device_index = 0;

                foreach (DataGridViewRow row in dataGridView_multi.Rows)
                {
                    if (row.Tag == null)    // this will happen if Added Rows is still there!
                        break;

                    device_index = (int)row.Tag;
                    if (device_index == 9999)           // this is dummy row for dummy input sink.
                        continue;
                    if (GlobalVar.mDeviceInfo.getDisconnect(device_index))
                        continue;

                    // The checkbox cell value is read with Convert.ToBoolean, so an unset null
                    // cell counts as unchecked.
                    if (System.Convert.ToBoolean(row.Cells[0].Value))
                    {
                        GlobalVar.send_remote_command(device_index, 0xff00);        // set Remote ON: DISABLE remote control via analog inputs.
                        // 20 ms pause between the remote command and the coil write on the same
                        // device.
                        Thread.Sleep(20);
                        //2/27/2018 - Fix Command and Setting coil switching
                        ushort multi_out = 0;
                        if (multi_op_mode)
                            multi_out = 0x0000;
                        else
                            multi_out = 0xff00;
                        // on_of_result is overwritten per device and only used for the debug line,
                        // so the method reports nothing back to its caller.
                        on_of_result = GlobalVar.write_single_coil(device_index, multi_out, (ushort)GlobalVar.ModbusDataAddr.COIL_RESISTANCE_ENABLE);
                        if (!on_of_result)
                            Debug.WriteLine("### Multi ### button_Rmode_onoff_Click() reply error!");
                    }
                }
            }
            catch
            {
                Debug.WriteLine("### Multi ### button_Rmode_onoff_Click() exception!");
            }
        }
        /// <summary>
        /// Replaces fonts for the language selected in the load handler. First every control under
        /// the form, down to seven levels of nesting, gets Calibri 9. Then the two preset panels'
        /// children get 10 and their deeper levels 12. Last, the controls inside the Sandia,
        /// battery, MPPT and battery dynamic tab pages get 9 again, though not the tab pages
        /// themselves. Later passes overwrite the earlier 9 for any control both reach.
        /// </summary>
        private void multi_set_smaller_font_size_for_chinese()
        {
            try
            {
                // Each level creates a new Font object per control; controls nested deeper than
                // seven levels keep their old font.
                foreach (Control ctrl in this.Controls)     // for panel_preset, panel_process, panelSession, panelPrefer, tabControl_multiplot, tabControl_sandia, tabControl_battery.
                {
                    ctrl.Font = new Font("Calibri", (float)(9.0));

                    foreach (Control double_level_ctrl in ctrl.Controls) // for tabPage_graph, tabPage_sine, tabPage_rectangle, tabPage_xyTable
                    {
                        double_level_ctrl.Font = new Font("Calibri", (float)(9.0));

                        foreach (Control third_level_ctrl in double_level_ctrl.Controls) // for panel_statut_mppt,
                        {
                            third_level_ctrl.Font = new Font("Calibri", (float)(9.0));

                            foreach (Control fourth_level_ctrl in third_level_ctrl.Controls) // for panel_statut_mppt,
                            {
                                fourth_level_ctrl.Font = new Font("Calibri", (float)(9.0));

                                foreach (Control fifth_level_ctrl in fourth_level_ctrl.Controls) // for panel_statut_mppt,
                                {
                                    fifth_level_ctrl.Font = new Font("Calibri", (float)(9.0));

                                    foreach (Control six_level_ctrl in fifth_level_ctrl.Controls) // for panel_statut_mppt,
                                    {
                                        six_level_ctrl.Font = new Font("Calibri", (float)(9.0));

                                        foreach (Control seven_level_ctrl in six_level_ctrl.Controls) // for panel_statut_mppt,
                                        {
                                            seven_level_ctrl.Font = new Font("Calibri", (float)(9.0));
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // Runs after the general pass, so panel_preset children end at 10 and their
                // children and grandchildren at 12.
                foreach (Control preset_ctrl in panel_preset.Controls)
                {
                    preset_ctrl.Font = new Font("Calibri", (float)(10.0));

                    foreach (Control preset_double_level_ctrl in preset_ctrl.Controls) // for tabPage_graph, tabPage_sine, tabPage_rectangle, tabPage_xyTable
                    {
                        preset_double_level_ctrl.Font = new Font("Calibri", (float)(12.0));

                        foreach (Control preset_third_level_ctrl in preset_double_level_ctrl.Controls) // for panel_statut_mppt,
                        {
                            preset_third_level_ctrl.Font = new Font("Calibri", (float)(12.0));
                        }
                    }
                }
                // Same sizes for the psb preset panel, which is hidden or shown opposite
                // panel_preset.
                foreach (Control preset_ctrl in panel_preset_psb.Controls)
                {
                    preset_ctrl.Font = new Font("Calibri", (float)(10.0));

                    foreach (Control preset_double_level_ctrl in preset_ctrl.Controls) // for tabPage_graph, tabPage_sine, tabPage_rectangle, tabPage_xyTable
                    {
                        preset_double_level_ctrl.Font = new Font("Calibri", (float)(12.0));

                        foreach (Control preset_third_level_ctrl in preset_double_level_ctrl.Controls) // for panel_statut_mppt,
                        {
                            preset_third_level_ctrl.Font = new Font("Calibri", (float)(12.0));
                        }
                    }
                }
                // Only the two levels under each tab page are set; the tab page control itself is
                // not given a font here.
                foreach (Control sandia_tab_page in tabControl_sandia.TabPages)     // for panel_preset, panel_process, panelSession, panelPrefer, tabControl_multiplot, tabControl_sandia, tabControl_battery.
                {
                    foreach (Control sandia_layer_2 in sandia_tab_page.Controls)
                    {
                        sandia_layer_2.Font = new Font("Calibri", (float)(9.0));
                        foreach (Control sandia_layer_3 in sandia_layer_2.Controls)
                        {
                            sandia_layer_3.Font = new Font("Calibri", (float)(9.0));
                        }
                    }
                }
                foreach (Control battery_tab_page in tabControl_battery.TabPages)     // for panel_preset, panel_process, panelSession, panelPrefer, tabControl_multiplot, tabControl_sandia, tabControl_battery.
                {
                    foreach (Control battery_layer_2 in battery_tab_page.Controls)
                    {
                        battery_layer_2.Font = new Font("Calibri", (float)(9.0));
                        foreach (Control battery_layer_3 in battery_layer_2.Controls)
                        {
                            battery_layer_3.Font = new Font("Calibri", (float)(9.0));
                        }
                    }
                }
                foreach (Control mppt_tab_page in tabControl_mppt.TabPages)     // for panel_preset, panel_process, panelSession, panelPrefer, tabControl_multiplot, tabControl_sandia, tabControl_battery.
                {
                    foreach (Control mppt_layer_2 in mppt_tab_page.Controls)
                    {
                        mppt_layer_2.Font = new Font("Calibri", (float)(9.0));
                        foreach (Control mppt_layer_3 in mppt_layer_2.Controls)
                        {
                            mppt_layer_3.Font = new Font("Calibri", (float)(9.0));
                        }
                    }
                }
                foreach (Control mppt_tab_page in tabControl_battery_dynamic_config.TabPages)     // for panel_preset, panel_process, panelSession, panelPrefer, tabControl_multiplot, tabControl_sandia, tabControl_battery.
                {
                    foreach (Control battery_dynamic_layer_2 in mppt_tab_page.Controls)
                    {
                        battery_dynamic_layer_2.Font = new Font("Calibri", (float)(9.0));
                        foreach (Control battery_dynamic_layer_3 in battery_dynamic_layer_2.Controls)
                        {
                            battery_dynamic_layer_3.Font = new Font("Calibri", (float)(9.0));
                        }
                    }
                }
            }
            catch
            {
                Debug.WriteLine("### Multi ### multi_set_smaller_font_size_for_chinese() exception!");
            }
        }

        /// <summary>
        /// Syncs the header checkbox with the row checkboxes. In demo mode it returns true at once
        /// and touches nothing. With no row checked, the header is cleared and the group flags and
        /// button colours are reset. With every row checked, the header is set. With only some
        /// checked, the header is left as it is. It returns false only when an exception occurs.
        /// </summary>
        private bool set_header_checkbox_and_group_button()
        {
            bool flag = false;
            int dgvRowCount = 0;
            int dgvRowCheckedCount = 0;
            int device_index = 0;

            try
            {
                if (GlobalVar.boolDemoMode)
                    return true;

                // Unlike the other loops, this count includes the 9999 dummy row and disconnected
                // devices, so all of them must be checked for the header to become checked.
                foreach (DataGridViewRow row in this.dataGridView_multi.Rows)
                {
                    if (row.Tag == null)    // this will happen if Added Rows is still there!
                        break;

                    dgvRowCount++;

                    device_index = (int)row.Tag;

                    if (System.Convert.ToBoolean(row.Cells[0].Value))
                    {
                        dgvRowCheckedCount++;
                        flag = true;
                    }
                }

                // Assigning cbHeader.Checked raises its CheckedChanged handler, wired in the load
                // handler, whenever the value actually changes.
                if (flag == false)  //no checkbox is marked!
                {
                    this.cbHeader.Checked = false;
                    reset_group_flags();
                    reset_group_button_back_color();
                }
                else  //some checkbox is marked!
                {
                    // For example, 3 rows with 3 checked sets the header, but 3 rows with 2
                    // checked leaves it unchanged.
                    if (dgvRowCount == dgvRowCheckedCount)
                        this.cbHeader.Checked = true;
                }

                return true;
            }
            catch
            {
                Debug.WriteLine("### Multi ### set_header_checkbox_and_group_button() exception!");
                return false;
            }
        }
        /// <summary>
        /// Shows or hides the repetition counter labels. The target text and the elapsed-time
        /// labels depend only on sequence_repeat and sequence_endless_loop, not on the show
        /// argument. Repeat with endless loop shows the infinite text and the elapsed time. Any
        /// other combination shows sequence_repeat_num and hides the elapsed time, even when show
        /// is true.
        /// </summary>
        private void show_repeat_info(bool show)
        {
            label_repetition.Visible = show;
            label_repeat_now.Visible = show;
            label_to.Visible = show;
            label_repeat_target.Visible = show;

            // Both flags must be set; endless loop alone without repeat falls through to the
            // numeric target.
            if (sequence_repeat && sequence_endless_loop)
            {
                label_repeat_target.Text = GlobalVar.language_general_infinite;
                label_elapse_time_title.Visible = true;
                label_elapse_time_number.Visible = true;
            }
            else
            {
                label_repeat_target.Text = sequence_repeat_num.ToString();
                label_elapse_time_title.Visible = false;
                label_elapse_time_number.Visible = false;
            }
        }
        /// <summary>
        /// Checks a sequence file against every checked, connected, non-dummy device row. A result
        /// of 6 only sets the warning flag and moves on. Any other nonzero result shows that
        /// device's error message and stops the loop. It returns the last result produced, 0 when
        /// no row was checked, and 3 on an exception.
        /// </summary>
        private int multi_check_sequence_file(string file_name)
        {
            // A 6 seen from any earlier device still triggers the warning message after the loop,
            // even if a later device stopped it with an error.
            bool warning = false;
            int device_index = 0;
            int file_check_result = 0;
            try
            {
                foreach (DataGridViewRow row in this.dataGridView_multi.Rows)
                {
                    if (row.Tag == null)    // this will happen if Added Rows is still there!
                        break;

                    device_index = (int)row.Tag;
                    if (device_index == 9999)           // this is dummy row for dummy input sink.
                        continue;
                    if (GlobalVar.mDeviceInfo.getDisconnect(device_index))
                        continue;
                    if (!System.Convert.ToBoolean(row.Cells[0].Value))
                        continue;

                    // The return value is overwritten per device. If A returns 6 and B returns 0,
                    // the method returns 0 but still shows the warning.
                    file_check_result = GlobalVar.mDeviceInfo.check_sequence_file(device_index, file_name);

                    if (6 == file_check_result)
                        warning = true;
                    else if (0 != file_check_result)
                    {
                        GlobalVar.show_sequence_file_error_message(file_check_result, device_index, file_name);
                        break;
                    }
                }
                Debug.WriteLine("### Multi ### multi_check_sequence_file() file_check_result = {0}", file_check_result);
                if (warning)
                {
                    MessageBox.Show(GlobalVar.language_seq_warning_200ms);
                }
                // Callers see 6 only when the last checked device was the one returning 6.
                return file_check_result;
            }
            catch
            {
                Debug.WriteLine("### Multi ### multi_check_sequence_file() exception!");
                // 3 is the value returned on an exception in this method.
                return 3;
            }
        }
    }
}
#endregion
