using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace Easy_Power
{    
    public class Main_Win : Form
    {
        //Object of class
        private Configuration mConfiguration = null;

        /// <summary>
        /// These four fields each hold only the last form opened for one app, since a new instance
        /// is created on every open.
        /// </summary>
        private Terminal mTerminal;
        private Settings mSettings;
        private Sequence_Log mSequence_Log;
        private FunctionGen mFunctionGen;
        /// <summary>
        /// Stays set after multi control opens; after a new search, listView_Device_DoubleClick
        /// closes this instance and creates another while GlobalVar.multi_control_open is true.
        /// </summary>
        private MultiControl mMultiControl = null;

        /// <summary>
        /// Reads cmd.ini during load; the same helper later writes DEBUG_LOG and LANGUAGE back into
        /// that file, so it must exist before any of those writes.
        /// </summary>
        INIHelper iniReader;
        /// <summary>
        /// Reads deviceclass.ini; its CLASSES section fills GlobalVar.ClassId and
        /// GlobalVar.ClassInfo as parallel arrays, so entry j of one belongs to entry j of the
        /// other.
        /// </summary>
        INIHelper iniReader_device;

        /// <summary>
        /// Recreated on each open by main_show_license_winform, which subscribes
        /// mainLicenseCompleteEvent to every new instance.
        /// </summary>
        private License_Main mLicense_Main;
        private Calibration mCalibration;
        private New_Feature mNew_Feature;

        //Initialization    
        private int intAppSelected = -1;

        //App drag create ui
        int drawIndex;

        //Icon spacing
        private const int App_Icon_Spacing = 50;
        private const int App_Icon_Size = 50;
        private const int App_Extra_Icon_Width = 100;

        //Device state offsets
        private const int DEVICE_OK = 65535;
        /// <summary>
        /// bgWorker_DoWork adds this to a device index to mark an unreachable Ethernet device, so
        /// one int carries both the index and the result; values below it mean reachable. It is
        /// also the argument of the remote-command check.
        /// </summary>
        private const int NOT_EXIST_OFFSET = 65280;

        //Current splitter distance
        int spliter_distance = 0;

        //Main window version
        String version_main = "";

        //Show device list
        bool show_device_list_busy = false;

        //FW update again
        bool check_fw_update = false;
        #region Winform Deacleration

        /// <summary>
        /// Releases the native icon handle that Bitmap.GetHicon allocates in
        /// listView_Device_GiveFeedback.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern bool DestroyIcon(IntPtr handle);

        /// <summary>
        /// Used by ListViewItem_SetSpacing to send a raw list-view message carrying the packed
        /// spacing value.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, Int32 msg, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// timer_check_update_Tick disables this menu while any device is open, so configuration,
        /// demo mode and the other menu actions cannot run then.
        /// </summary>
        private System.Windows.Forms.MenuStrip HMExplorer_Menu;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem closeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem searchForDevicesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem settingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.Label label_Devices;
        private Microsoft.VisualBasic.PowerPacks.LineShape lineShape_Devices;
        private System.Windows.Forms.Label label_Apps;
        private Microsoft.VisualBasic.PowerPacks.LineShape lineShape_Apps;
        /// <summary>
        /// Holds the seven app icons; positions 0 to 6 are the app numbers stored with
        /// setActiveFunction and switched on in every open path, so their order in
        /// InitializeComponent must not change.
        /// </summary>
        private System.Windows.Forms.ListView listView_Apps;
        /// <summary>
        /// Image 0 is the search icon from the designer; device PNG files from device_info are
        /// appended after it by create_device_icon_list.
        /// </summary>
        private System.Windows.Forms.ImageList imgList_Device;
        /// <summary>
        /// Images 4, 5 and 6 are the unlocked icons and 9, 7 and 8 the locked ones for apps 4, 5
        /// and 6, swapped by main_enable_advanced_feature_icons.
        /// </summary>
        private System.Windows.Forms.ImageList imageList_Apps;
        /// <summary>
        /// Rebuilt by main_show_device_list on each app selection; every entry's Tag is a device
        /// index read back in contextMenuStrip1_ItemClicked.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        /// <summary>
        /// Ticks every 3000 ms for disconnect detection; it is first enabled at the end of
        /// Main_Win_Load and paused during a device search.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        /// <summary>
        /// Item 0 is the search entry and item i + 1 shows device i, with Tag holding the device
        /// index; removals and duplicate cleanup keep this offset of one by renumbering Tags.
        /// </summary>
        private System.Windows.Forms.ListView listView_Device;
        /// <summary>
        /// Its splitter position is saved into spliter_distance and restored by
        /// refresh_main_related_string after every language change.
        /// </summary>
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Panel panel_device;
        private Microsoft.VisualBasic.PowerPacks.ShapeContainer shapeContainer1;
        private System.Windows.Forms.Panel panel_apps;
        private Microsoft.VisualBasic.PowerPacks.ShapeContainer shapeContainer3;
        private System.Windows.Forms.ToolStripMenuItem debugEnableToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem loadPatchFileToolStripMenuItem;
        private System.Windows.Forms.OpenFileDialog openFileDialog_load_patch;
        private System.Windows.Forms.ToolStripMenuItem licenseManagementToolStripMenuItem;
        /// <summary>
        /// Enabled from construction and ticking every 1000 ms; the first tick after load runs the
        /// one-time start-up checks.
        /// </summary>
        private System.Windows.Forms.Timer timer_check_update;
        private System.Windows.Forms.ToolStripMenuItem demoEnableToolStripMenuItem;
        private Infralution.Localization.CultureManager _cultureManager;
        private System.Windows.Forms.ToolStripMenuItem newInThisVersionToolStripMenuItem;
        private System.ComponentModel.IContainer components = null;
        #endregion



        /// <summary>
        /// Only builds the controls; settings, icons and devices are loaded later in Main_Win_Load,
        /// so GlobalVar data is not read yet when the constructor returns.
        /// </summary>
        public Main_Win()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Adds one list item for a device and returns it, choosing the icon by matching the
        /// device's class id against the numeric keys of GlobalVar.ClassId. A device with no
        /// matching class gets an "Unknown device" label with its COM port or IP address, connect
        /// type 0 and the last image of imgList_Device. On an exception the returned item may be
        /// null.
        /// </summary>
        private ListViewItem add_device_item(string item_str, int device_index)
        {
            ListViewItem item = null;
            // id doubles as the found flag: it keeps the matched value after break and is reset to
            // 0 after every parsed key that does not match, so it is 0 after the loop when nothing
            // matched; a key that fails to parse also leaves it at 0.
            int id = 0;

            try
            {
                for (int j = 0; j < GlobalVar.ClassId.Length; j++)
                {
                    if (Int32.TryParse(GlobalVar.ClassId[j], out id))
                    {
                        if (id == GlobalVar.mDeviceInfo.getClassID(device_index))
                        {
                            // a matched class id is found!
                            int imgInt = GlobalVar.get_image_index_by_class_id(GlobalVar.mDeviceInfo.getClassID(device_index));
                            item = listView_Device.Items.Add(item_str, imgInt); // Device icon
                            GlobalVar.mDeviceInfo.setMultiDeviceIconIndex(device_index, imgInt);

                            if (GlobalVar.boolDemoMode)
                            {
                                // The item just added is the last one, so Count - 1 addresses it;
                                // demo devices are drawn in blue.
                                int x = listView_Device.Items.Count - 1;
                                listView_Device.Items[x].ForeColor = Color.Blue;
                            }

                            break;
                        }
                        id = 0;
                    }
                }

                if (id == 0)
                {
                    // no matched class id was found!
                    System.Diagnostics.Debug.WriteLine("### Main ### Find no matched device class ID. Use default device icon!");
                    string temp_str = "";
                    // A device with no COM port is labelled with its searched IP address instead.
                    if (null == GlobalVar.mDeviceInfo.getCOMPort(device_index))
                        temp_str = "Unknown device @" + GlobalVar.mDeviceInfo.getIpAddrSearch(device_index);
                    else
                        temp_str = "Unknown device @" + GlobalVar.mDeviceInfo.getCOMPort(device_index);
                    // Connect type 0 marks the device invalid: timer1_Tick, duplicate removal,
                    // both open paths and main_show_device_info skip such devices.
                    GlobalVar.mDeviceInfo.setConnectType(device_index, 0); // make this device item gray(disabled)

                    // Images.Count - 1 picks whichever image was appended last, so the
                    // unknown-device icon depends on the order of PNG files in device_info.
                    item = listView_Device.Items.Add(temp_str, imgList_Device.Images.Count - 1); // Device icon
                }

                return item;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Main ### add_device_item() exception!");
                // item may still be null here; add_device_to_listview then fails on item.Tag and
                // its catch ends the adding loop.
                return item;
            }
        }


        //Load Main Application window 
        private void Main_Win_Load(object sender, EventArgs e)
        {
            // One try covers the whole load, so an exception anywhere below skips every later
            // step, including showing the window and starting timer1.
            try
            {
                // The window stays hidden until the initial search and settings are done and is
                // made visible again near the end.
                Visible = false;

                // version_main is appended to the window title by refresh_main_window_header,
                // trial_version_handler and mainLicenseCompleteEvent.
                version_main = " - V2.25"; // must update this line every time!!!
                if (GlobalVar.beta_release)
                    version_main += " - B012";               

                //Set Main Window in the middle of screen
                Location = new Point(
                   (System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width - this.Width) / 2,
                   (System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height - this.Height) / 2);

                // Item spacing is icon size plus App_Icon_Spacing in each direction; a
                // 50-pixel-wide icon gives a horizontal spacing of 100, packed by MakeLong inside
                // ListViewItem_SetSpacing.
                short my_margin = App_Icon_Spacing;
                short x1 = (short)imageList_Apps.ImageSize.Width;
                short y1 = (short)imageList_Apps.ImageSize.Height;
                short x2 = (short)(x1 + my_margin);
                short y2 = (short)(y1 + my_margin);
                ListViewItem_SetSpacing(listView_Apps, x2, y2);

                x1 = (short)imgList_Device.ImageSize.Width;
                y1 = (short)imgList_Device.ImageSize.Height;
                x2 = (short)(x1 + my_margin);
                y2 = (short)(y1 + my_margin);
                ListViewItem_SetSpacing(listView_Device, x2, y2);
                // Saved so refresh_main_related_string can put the splitter back after a language
                // change.
                spliter_distance = splitContainer1.SplitterDistance;

                string devicefile = GlobalVar.USER_PUBLIC_DOC + @"\device_info\deviceclass.ini";
                // Without deviceclass.ini the load stops here with an empty title and no icon, so
                // no settings are read, no search runs and timer1 never starts.
                if (File.Exists(devicefile) == false)
                {
                    System.Diagnostics.Debug.WriteLine("### Main ### Ini file does not exist!");
                    this.Icon = null;
                    this.Text = "";
                    return;
                }

                // Each flag below is true only when its value reads exactly "1"; any other text,
                // including an empty one, gives false.
                iniReader = new INIHelper(GlobalVar.USER_PUBLIC_DOC + @"\device_info\cmd.ini");

                GlobalVar.boolUSBEnable = iniReader.Read("SETUP", "USB_ENABLE").Equals("1");
                GlobalVar.boolNETEnable = iniReader.Read("SETUP", "NET_ENABLE").Equals("1");
                GlobalVar.boolUSBSeatchStartUp = iniReader.Read("SETUP", "USB_SEARCH_STARTUP").Equals("1");
                GlobalVar.boolNETSeatchStartUp = iniReader.Read("SETUP", "NET_SEARCH_STARTUP").Equals("1");
                // The port is kept as text here and converted to GlobalVar.NetPort after the
                // debug-log setup.
                string port = iniReader.Read("SETUP", "NET_PORT");
                GlobalVar.search_ip_start = iniReader.Read("SETUP", "NET_RANGE_S");
                GlobalVar.search_ip_end = iniReader.Read("SETUP", "NET_RANGE_E");
                GlobalVar.update_fw_path = iniReader.Read("UPDATE", "FW_PATH");
                GlobalVar.config_format_us = iniReader.Read("SETUP", "FORMAT_US").Equals("1");
                GlobalVar.config_unit_show = iniReader.Read("SETUP", "UNIT_SHOW").Equals("1");
                GlobalVar.set_decimal_and_separator_symbol();

                //language settings
                try
                {
                    // A non-numeric or empty LANGUAGE value makes Convert.ToInt32 throw; the catch
                    // leaves enumLanguage at its previous value.
                    string language_temp = iniReader.Read("SETUP", "LANGUAGE");
                    GlobalVar.enumLanguage = Convert.ToInt32(language_temp);
                }
                catch
                {
                    System.Diagnostics.Debug.WriteLine("### Main ### Read language setting exception!");
                }
                // Maps enumLanguage to a UI culture and relabels the window before the
                // language-dependent menu texts further down are set.
                reset_language();

                GlobalVar.show_fg_warning = iniReader.Read("SETUP", "SHOW_FG_WARNING").Equals("1");
                GlobalVar.show_fg_warning_load = iniReader.Read("SETUP", "SHOW_FG_WARNING_LOAD").Equals("1");
                GlobalVar.show_calibration_warning = iniReader.Read("SETUP", "SHOW_CALIB_WARNING").Equals("1");
                GlobalVar.show_feature_win = iniReader.Read("SETUP", "SHOW_FEATURE_WIN").Equals("1");

                //Unknow Disconnect detect settings
                try
                {
                    // Both values are read in one try, so a bad interval also skips the count and
                    // both keep their previous values.
                    string disconnect_timer = iniReader.Read("SETUP", "STATUS_REFRESH_INTERVAL");
                    GlobalVar.status_refresh_interval = Convert.ToInt32(disconnect_timer);

                    string disconnect_count = iniReader.Read("SETUP", "DISCONNECT_COUNT");
                    GlobalVar.disconnect_count_threshold = Convert.ToInt32(disconnect_count);

                    // Lower bounds only: an interval of 20 becomes 50 and a count of 1 becomes 2,
                    // while larger values are kept unchanged.
                    if (GlobalVar.status_refresh_interval < 50)
                        GlobalVar.status_refresh_interval = 50;

                    if (GlobalVar.disconnect_count_threshold < 2)
                        GlobalVar.disconnect_count_threshold = 2;
                }
                catch
                {
                    System.Diagnostics.Debug.WriteLine("### Main ### Read disconnect interval exception!");
                }

                INIHelper iniReader_production;
                // A separate ini under the production folder holds the password entry compared
                // below.
                iniReader_production = new INIHelper(GlobalVar.USER_PUBLIC_DOC + @"\production\production.ini");

                GlobalVar.update_production_pswd = iniReader_production.Read("PRODUCTION", "PASSWORD");

                // A matching password switches on production mode, raises max_device_number to 40
                // and adds the production suffix to the title.
                if ("PRODUCTION_PASSWORD_PLACEHOLDER" == GlobalVar.update_production_pswd)
                {
                    GlobalVar.update_production_mode = true;
                    GlobalVar.max_device_number = 40;
                    System.Diagnostics.Debug.WriteLine("### Main ### Enable production mode. Set max_device_number to 40");
                    refresh_main_window_header();
                }

                // These per-device arrays are sized from max_device_number at this point, before
                // trial_version_handler can lower it to 5, so they keep the size chosen here.
                GlobalVar.multi_checked_device_index_array = new int[GlobalVar.max_device_number];
                GlobalVar.multi_logging_onefile_list = new System.Collections.Generic.List<string>[GlobalVar.max_device_number];
                // Every slot gets its own empty list, so code that indexes by device never meets a
                // null entry.
                for (int m = 0; m < GlobalVar.max_device_number; m++)
                    GlobalVar.multi_logging_onefile_list[m] = new System.Collections.Generic.List<string>();

                // The initialize dialog is shown modeless so loading continues; it gets this
                // window as mMain_Win, and its search thread is waited for further down.
                InitializeDevice dlg = new InitializeDevice();
                dlg.mMain_Win = this;
                dlg.Show();

                //load config path
                GlobalVar.multi_config_path = iniReader.Read("MULTI", "CONFIG_PATH");
                GlobalVar.fg_config_path = iniReader.Read("FG", "CONFIG_PATH");
                // Only the value "1" loads the saved multi-control or function-generator
                // configuration at start.
                GlobalVar.load_config_when_start_multi = iniReader.Read("MULTI", "LOAD_WHEN_START").Equals("1");
                GlobalVar.load_config_when_start_fg = iniReader.Read("FG", "LOAD_WHEN_START").Equals("1");

                //debug log
                GlobalVar.boolDebugLogEnable = iniReader.Read("SETUP", "DEBUG_LOG").Equals("1");

                // With debug logging on, an empty log file with a time-stamped name is created in
                // the public documents folder and the menu offers to disable logging; otherwise it
                // offers to enable it.
                if (GlobalVar.boolDebugLogEnable)
                {
                    //Get debug log path
                    DateTime theTime = DateTime.Now;
                    // The name holds day, month, year, hour, minute and second, so each start gets
                    // its own file unless two starts fall in the same second.
                    String sTime = String.Format("{0:dd-MM-yy_HH-mm-ss}", theTime);
                    string debug_log_name = @"\debug_log_" + sTime + ".txt";
                    GlobalVar.debug_log_path = GlobalVar.USER_PUBLIC_DOC + debug_log_name;
                    // Dispose closes the stream that File.Create returns, leaving an empty file
                    // for later writers.
                    File.Create(GlobalVar.debug_log_path).Dispose();
                    debugEnableToolStripMenuItem1.Text = GlobalVar.language_main_debug_disable;
                }
                else
                    debugEnableToolStripMenuItem1.Text = GlobalVar.language_main_debug_enable;

                // A non-numeric or empty NET_PORT keeps the previous GlobalVar.NetPort.
                try
                {
                    GlobalVar.NetPort = Convert.ToInt32(port);
                }
                catch
                {
                    System.Diagnostics.Debug.WriteLine("### Main ### sPort Convert exception!");
                }

                // GetAllKeyValues below returns the keys and values of a section as two parallel
                // arrays: CLASSES gives ClassId and ClassInfo, NAMES gives Support_Device_Name and
                // Support_Dummy.
                iniReader_device = new INIHelper(GlobalVar.USER_PUBLIC_DOC + @"\device_info\deviceclass.ini");

                //settings
                iniReader_device.GetAllKeyValues("CLASSES", out GlobalVar.ClassId, out GlobalVar.ClassInfo);

                //dummy
                iniReader_device.GetAllKeyValues("NAMES", out GlobalVar.Support_Device_Name, out GlobalVar.Support_Dummy);

                //Device image list
                imgList_Device.ImageSize = new Size(50, 50);
                // Fills imgList_Device with each device PNG drawn at 50 by 50 pixels, matching the
                // size set just above.
                create_device_icon_list();

                //settings classInfo decompose                 
                string str = null;
                // The array created here is replaced by the result of Split on each pass.
                string[] sArray = new string[6];
                GlobalVar.ClassInfo_Name = new string[GlobalVar.ClassId.Length];

                //Get Device Model Name
                for (int i = 0; i < GlobalVar.ClassId.Length; i++)
                {
                    // ClassInfo entries are ';'-separated and field 0 is the model name shown in
                    // the device list; an entry with fewer than six fields makes the second loop
                    // read past its end, which aborts the rest of the load.
                    str = GlobalVar.ClassInfo[i];
                    sArray = str.Split(';');
                    GlobalVar.ClassInfo_Name[i] = sArray[0];
                }

                GlobalVar.ClassInfo_Support = new string[GlobalVar.ClassId.Length];

                //Get Device support lins
                for (int i = 0; i < GlobalVar.ClassId.Length; i++)
                {
                    // Field 5 of each class entry is stored as that class's support text.
                    str = GlobalVar.ClassInfo[i];
                    sArray = str.Split(';');
                    GlobalVar.ClassInfo_Support[i] = sArray[5];
                }

                //license check
                bool license_exist = GlobalVar.read_license_key_from_file();

                // When no license key file is found, license_valid keeps its prior value.
                if (license_exist)
                {
                    GlobalVar.license_valid = GlobalVar.is_license_valid();
                }

                //check product key with string length different from current size
                if(GlobalVar.update_production_mode)
                {
                    // Production mode overrides the license: it counts as valid and bit 16 is
                    // added, which main_check_license_and_enable_advanced_icons reads as
                    // calibration enabled.
                    GlobalVar.license_valid = true;
                    GlobalVar.license_enabled_features |= 16; // PI configurator feature
                    System.Diagnostics.Debug.WriteLine("### Main ### Enable all advanced features in production mode!");
                }
                else
                {
                    // Outside production mode, features whose low byte is not 255 and which have
                    // bit 8 set make the license invalid: 8 gives 8 & 255 = 8 and 8 & 8 = 8, so
                    // invalid, while 255 passes the first test.
                    if(255 != (GlobalVar.license_enabled_features & 255))
                    {
                        if(0 != (GlobalVar.license_enabled_features & 8))
                        {
                            System.Diagnostics.Debug.WriteLine("### Main ### Main_Win_Load() This license is for PI configurator!");
                            GlobalVar.license_valid = false; // this license is for PI configurator!
                        }
                    }
                }

                // register disconnect event
                GlobalVar.mDeviceInfo.onDisconnectEvent += new DeviceInfo.DisconnectEventHandler(DisconnectEvent);
                // register user text change event 
                GlobalVar.mDeviceInfo.onUserTextchangeEvent += new DeviceInfo.UserTextEventHandler(UserTextChangeEvent);

                // Publishing the controls through GlobalVar lets other forms read the device list
                // and icons; several paths here also read GlobalVar.listView_device_g instead of
                // listView_Device.
                GlobalVar.listView_device_g = listView_Device;
                GlobalVar.imageList_device_g = imgList_Device;

                // Must run after the feature bits are final, since it reads license_valid and
                // license_enabled_features to gray or unlock app icons 4 to 6.
                main_check_license_and_enable_advanced_icons();

                //menu button display setting
                demoEnableToolStripMenuItem.Text = GlobalVar.language_main_demo_enable;

                // Polls every 10 ms while DoEvents keeps the message loop running, so the modeless
                // dialog and its search keep updating although Load has not returned.
                while (dlg.init_search_thread_done == false)
                {
                    // wait until search thread ends
                    Thread.Sleep(10);
                    Application.DoEvents();
                }

                Thread.Sleep(200); // wait until label shows "Search done!"

                // trial_version_handler acts only when the features equal 255; it runs after the
                // icons were set, so it changes limits, warnings and title but not the icons.
                if (GlobalVar.license_valid)
                    trial_version_handler();
                 
                GlobalVar.set_calib_data_type_710();

                // Arms the one-time start-up checks, which timer_check_update_Tick runs on its
                // next tick.
                check_fw_update = true;

                // A leftover update marker file is deleted, because main_call_update refuses to
                // open while that file exists.
                if (File.Exists(GlobalVar.update_open_file))
                    File.Delete(GlobalVar.update_open_file);

                // AUTO_CHECK decides whether an available update is shown without the user asking;
                // auto_update_check_for_update_event reads it.
                GlobalVar.sw_update_auto_check = iniReader.Read("SETUP", "AUTO_CHECK").Equals("1");


                //auto software update

                AutoUpdaterDotNET.AutoUpdater.UpdateFormSize = new Size(600, 350);
                // Downloads go to auto_update in the public documents folder; a setup file left
                // there from an earlier run is deleted further down.
                AutoUpdaterDotNET.AutoUpdater.DownloadPath = GlobalVar.USER_PUBLIC_DOC + @"\auto_update";
                // Both handlers are attached before Start, so the check result and the exit
                // request reach this window.
                AutoUpdaterDotNET.AutoUpdater.ApplicationExitEvent += new AutoUpdaterDotNET.AutoUpdater.ApplicationExitEventHandler(auto_update_application_exit_event);
                AutoUpdaterDotNET.AutoUpdater.CheckForUpdateEvent += new AutoUpdaterDotNET.AutoUpdater.CheckForUpdateEventHandler(auto_update_check_for_update_event);                
                AutoUpdaterDotNET.AutoUpdater.Mandatory = true;
                // Starts the update check against the configured XML address; the result arrives
                // in auto_update_check_for_update_event.
                AutoUpdaterDotNET.AutoUpdater.Start(GlobalVar.SW_AUTO_UPDATE_HTTP_XML);



                //Get Automotive Test Items
                GlobalVar.automotive_test_item_count = Enum.GetValues(typeof(ElektroAutomatik.EA10000.AutomotiveTest)).Length;
                // One slot per enum value; index_temp walks GetNames in the same order, so slot i
                // holds the shortened i-th name.
                GlobalVar.automotive_test_items = new string[GlobalVar.automotive_test_item_count];
                int index_temp = 0;
                string temp_str = "";

                foreach (string name in Enum.GetNames(typeof(ElektroAutomatik.EA10000.AutomotiveTest)))
                {
                    // Names are shortened for display: "_operating_capability" becomes "_op_cap"
                    // and "_Range_of" is dropped, so "A_Range_of_B_operating_capability" gives
                    // "A_B_op_cap".
                    temp_str = name.Replace("_operating_capability", "_op_cap");
                    temp_str = temp_str.Replace("_Range_of", "");
                    GlobalVar.automotive_test_items[index_temp] = temp_str;
                    index_temp++;
                }

                // The window is shown only after search, license and update setup are done.
                this.Visible = true;

                // Failures deleting the leftovers are only logged, so the load still finishes.
                try
                {
                    // remove setup.exe from last update
                    string setup_file = GlobalVar.USER_PUBLIC_DOC + @"\auto_update\" + "Contoso_Power_Control_Setup.exe";
                    if (File.Exists(setup_file))
                    {
                        File.Delete(setup_file);
                        System.Diagnostics.Debug.WriteLine("### Main ### Delete Contoso_Power_Control_Setup.exe");
                    }

                    if (File.Exists(GlobalVar.update_debug_log_file))
                    {
                        // delete last update debug log
                        File.Delete(GlobalVar.update_debug_log_file);
                        System.Diagnostics.Debug.WriteLine("### Main ### Delete update debug log file.");
                    }
                }
                catch
                {
                    System.Diagnostics.Debug.WriteLine("### Main ### File delete exception!");
                }

                if(GlobalVar.update_production_mode)
                {
                    // In production mode the minimum script delay is lowered to 3.
                    GlobalVar.SCRIPT_DELAY_MINIMUM = 3;
                    System.Diagnostics.Debug.WriteLine("### Main ### Set SCRIPT_DELAY_MINIMUM to {0} ms for pruduction mode.", GlobalVar.SCRIPT_DELAY_MINIMUM);
                }

                //get windows version                
                GlobalVar.windows_major_ver = Environment.OSVersion.Version.Major;
                // Major, minor and build numbers are stored before set_windows_friendly_name is
                // called.
                GlobalVar.windows_minor_ver = Environment.OSVersion.Version.Minor;
                GlobalVar.windows_build_ver = Environment.OSVersion.Version.Build;
                GlobalVar.set_windows_friendly_name();

                // Disconnect polling starts last, so timer1_Tick never runs before the device list
                // and settings are loaded.
                timer1.Enabled = true; // trigger the timer after the main window shows up!
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Main ### Main_Win_Load() exception!");
            }
        }

        /// <summary>
        /// Called through the auto updater's exit event: it shows a closing title, blocks the
        /// calling thread for 3 seconds and then calls Application.Exit.
        /// </summary>
        private void auto_update_application_exit_event()
        {
            try
            {
                System.Diagnostics.Debug.WriteLine("### Main ### Auto updater is triggered!");
                this.Text = "Closing application...";
                Thread.Sleep(3000);
                Application.Exit();
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Main ### auto_update_application_exit_event() exception!");
            }
        }

        /// <summary>
        /// Receives the update-check result, stores the installed and latest versions cut to four
        /// characters, and shows the update form when the user asked or when automatic checking is
        /// on and an update exists. dll_sw_update_server_ok is set only when every step before it
        /// succeeds.
        /// </summary>
        private void auto_update_check_for_update_event(AutoUpdaterDotNET.UpdateInfoEventArgs args)
        {
            try
            {
                GlobalVar.dll_sw_version_installed = String.Format("{0}", args.InstalledVersion);
                // A null latest version becomes an empty string, but Substring(0, 4) below throws
                // for any text shorter than four characters, so the catch skips the remaining
                // steps and dll_sw_update_server_ok keeps its value.
                GlobalVar.dll_sw_version_latest = args.CurrentVersion ?? "";
                GlobalVar.dll_sw_update_available = args.IsUpdateAvailable;

                GlobalVar.dll_sw_version_installed = GlobalVar.dll_sw_version_installed.Substring(0, 4); // 2.24.0.0 -> 2.24
                GlobalVar.dll_sw_version_latest = GlobalVar.dll_sw_version_latest.Substring(0, 4); // 2.24.0.0 -> 2.24                

                // The manual-check flag is cleared here, so only one result is treated as a manual
                // check and later results follow the automatic rules.
                if (GlobalVar.sw_update_user_click)
                {
                    GlobalVar.sw_update_user_click = false;
                    // For a manual check the form is shown even when no update is available.
                    AutoUpdaterDotNET.AutoUpdater.ShowUpdateForm(args); // User checks manually!
                }
                else // auto check
                {
                    if (GlobalVar.sw_update_auto_check)
                    {
                        if (args.IsUpdateAvailable)
                        {
                            AutoUpdaterDotNET.AutoUpdater.ShowUpdateForm(args); // User set auto update check!
                        }                        
                    }
                }

                GlobalVar.dll_sw_update_server_ok = true;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Main ### auto_update_check_for_update_event() exception!");
            }
        }

        /// <summary>
        /// Turns the license bits into three switches for the app icons: features 1 unlocks
        /// function generator and multi control, 2 only the function generator, 16 calibration
        /// unless the value is exactly 255, so 17 unlocks all three. Without a valid license all
        /// stay locked, except calibration when the voltage-sense flag is set.
        /// </summary>
        private void main_check_license_and_enable_advanced_icons()
        {
            try
            {
                bool fg_enable = false;
                bool multi_enable = false;
                bool calib_enable = false;

                if (GlobalVar.license_valid)
                {
                    if (0 != (GlobalVar.license_enabled_features & 1)) // full advanced license
                    {
                        fg_enable = true;
                        multi_enable = true;
                    }
                    else if (0 != (GlobalVar.license_enabled_features & 2)) // function generator license
                    {
                        fg_enable = true;
                    }

                    // 255 has bits 1 and 16 set, so a trial unlocks function generator and multi
                    // control through the test above, but calibration is held off here.
                    if (255 == GlobalVar.license_enabled_features)
                        calib_enable = false; // trial license
                    else
                    {
                        if (0 != (GlobalVar.license_enabled_features & 16)) // Launch PI Configurator is enabled
                        {
                            calib_enable = true;
                        }
                    }

                }

                // This flag unlocks calibration even without a valid license.
                if (GlobalVar.calib_psb9k_voltage_sense_only) // Calibration with PSB 9000 Ethernet Device Only support Voltage Sense
                    calib_enable = true;

                main_enable_advanced_feature_icons(fg_enable, multi_enable, calib_enable);
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Main ### main_check_license_and_enable_advanced_icons() exception!");
            }
        }

        /// <summary>
        /// Sets color, image and tooltip of app items 4, 5 and 6; the gray ForeColor is what
        /// main_show_device_list and listView_Apps_DragDrop test to treat an app as locked, so
        /// color and lock state must change together.
        /// </summary>
        private void main_enable_advanced_feature_icons(bool fg_enable, bool multi_enable, bool calib_enable)
        {
            try
            {
                // One two-line tooltip, built from translated strings, is shared by every locked
                // icon.
                string temp_str = GlobalVar.language_lic_locked_warn + "\n" + GlobalVar.language_lic_need_license_to_unlock;

                if (false == fg_enable)
                {
                    listView_Apps.Items[5].ForeColor = System.Drawing.Color.Gray;
                    // Image 7 is the locked function-generator icon and 5 its unlocked one, per
                    // the image keys in InitializeComponent.
                    listView_Apps.Items[5].ImageIndex = 7;
                    listView_Apps.Items[5].ToolTipText = temp_str;
                }
                else
                {
                    listView_Apps.Items[5].ForeColor = System.Drawing.Color.Black;
                    listView_Apps.Items[5].ImageIndex = 5;
                    listView_Apps.Items[5].ToolTipText = "";
                }

                if (false == multi_enable)
                {
                    listView_Apps.Items[6].ForeColor = System.Drawing.Color.Gray;
                    listView_Apps.Items[6].ImageIndex = 8;
                    listView_Apps.Items[6].ToolTipText = temp_str;
                }
                else
                {
                    listView_Apps.Items[6].ForeColor = System.Drawing.Color.Black;
                    listView_Apps.Items[6].ImageIndex = 6;
                    listView_Apps.Items[6].ToolTipText = "";
                }

                if (false == calib_enable)
                {
                    listView_Apps.Items[4].ForeColor = System.Drawing.Color.Gray;
                    listView_Apps.Items[4].ImageIndex = 9;
                    listView_Apps.Items[4].ToolTipText = temp_str;
                }
                else
                {
                    listView_Apps.Items[4].ForeColor = System.Drawing.Color.Black;
                    listView_Apps.Items[4].ImageIndex = 4;
                    listView_Apps.Items[4].ToolTipText = "";
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Main ### main_enable_advanced_feature_icons() exception!");
            }
        }


        /// <summary>
        /// Trial limits apply only when the features equal 255 exactly: the title gets a trial
        /// suffix, at most five devices are allowed, and all warning and feature windows are forced
        /// on, overriding the cmd.ini values read at load.
        /// </summary>
        private void trial_version_handler()
        {
            try
            {
                if (255 == GlobalVar.license_enabled_features)
                {
                    this.Text = "Contoso Power Control" + version_main + " (Trial)";
                    GlobalVar.max_device_number = 5;
                    System.Diagnostics.Debug.WriteLine("### Main ### Set MAX_MULTI_DEVICE_NUM to 5 for trial version!");
                    GlobalVar.show_fg_warning = true;
                    GlobalVar.show_fg_warning_load = true;
                    GlobalVar.show_calibration_warning = true;
                    GlobalVar.show_feature_win = true;
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Main ### trial_version_handler() exception!");                
            }
        }

        /// <summary>
        /// Loads every file in device_info whose path contains ".png" or ".PNG", draws it at 50 by
        /// 50 pixels, appends it to imgList_Device and records its file name, keeping image order
        /// and name order in step. It appends without clearing and is called from the load path and
        /// from refresh_main_related_string; an exception stops at the failing file and keeps
        /// images already added.
        /// </summary>
        private void create_device_icon_list()
        {
            try
            {
                string[] fileEntries = Directory.GetFiles(GlobalVar.USER_PUBLIC_DOC + @"\device_info");
                string list_device_icon_name = "";
                for (int i = 0; i < fileEntries.Length; i++)
                {
                    // A substring test on the whole path: mixed casing such as ".Png" does not
                    // match.
                    if (fileEntries[i].Contains(".png") || fileEntries[i].Contains(".PNG"))
                    {
                        // The source image is disposed after being copied into a 50x50 bitmap.
                        // It is read through a stream: under Mono, Image.FromFile hands the path to
                        // the native GDI+, which cannot open the code's backslash paths.
                        Image img = Image.FromStream(new MemoryStream(File.ReadAllBytes(fileEntries[i])));
                        // Drawing into a fresh 50 by 50 bitmap stretches any source size to the
                        // list's image size.
                        Bitmap bitmap = new Bitmap(50, 50); // create a bitmap for original size image
                        using (Graphics g = Graphics.FromImage(bitmap))
                        {
                            g.DrawImage(img, new Rectangle(0, 0, bitmap.Width, bitmap.Height));
                        }
                        imgList_Device.Images.Add(bitmap); // add the bitmap to image list, but not the original image size
                        img.Dispose();
                        // File names are appended in the same order as the images, so the k-th
                        // appended image and the k-th added name belong together.
                        list_device_icon_name = Path.GetFileName(fileEntries[i]);
                        GlobalVar.list_device_icon_name.Add(list_device_icon_name);
                    }
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Main ### create_device_icon_list() exception!");
            }
        }

        /// <summary>
        /// Adds list items for devices in GlobalVar.mDeviceInfo that are not shown yet, then,
        /// outside demo mode, removes earlier entries whose serial number appears again later and
        /// renumbers all Tags and DeviceInfo indexes from 0.
        /// </summary>
        public void add_device_to_listview()
        {
            try
            {
                int deviceCount = GlobalVar.mDeviceInfo.DeviceCount();
                // Item 0 is the search entry, so Count - 1 is the number of devices already shown;
                // with three items and five devices the loop adds devices 2, 3 and 4.
                int start_index = listView_Device.Items.Count - 1;

                for (int i = start_index; i < deviceCount; i++) // add new device, but not the old ones!
                {
                    string item_str = "";
                    ListViewItem item = null;
                    item_str = get_item_string(i);
                    item = add_device_item(item_str, i);
                    // The Tag ties the item to its device index, and setIndex keeps DeviceInfo's
                    // own index equal to it.
                    item.Tag = i;
                    GlobalVar.mDeviceInfo.setIndex(i, i);
                    GlobalVar.mDeviceInfo.setIsShow(i, false); // set it to false by default!
                }

                if (GlobalVar.boolDemoMode) // don't remove anything for demo mode!
                    return;

                /*
                 * Remove duplicate devices
                 */

                string serial_num_1 = "";
                string serial_num_2 = "";
                bool deleted = false;
                int list_len = deviceCount;
                List<int> remove_list = new System.Collections.Generic.List<int>(); // create a list to store items that should be removed

                // For each valid device i, the inner loop looks for a later valid device j with
                // the same serial number; if one exists, i is queued, so among duplicates the last
                // one stays. Serials A, B, A queue only index 0.
                for (int i = 0; i < deviceCount; i++) // the first layer for loop
                {
                    if (GlobalVar.mDeviceInfo.getConnectType(i) == 0) // invalid device
                        continue;

                    serial_num_1 = GlobalVar.mDeviceInfo.getSerialNumber(i);

                    for (int j = i + 1; j < deviceCount; j++) // the second layer for loop
                    {
                        if (GlobalVar.mDeviceInfo.getConnectType(j) == 0) // invalid device
                            continue;

                        serial_num_2 = GlobalVar.mDeviceInfo.getSerialNumber(j);

                        if (serial_num_1 == serial_num_2) // device with same serial number is found!
                        {
                            // break stops at the first match, so each index is queued once and the
                            // queue is in ascending order.
                            remove_list.Add(i); // add to remove list!
                            deleted = true;
                            break;
                        }
                    }
                }

                if (deleted)
                {
                    // delete from item bigger index first!
                    for (int loop = remove_list.Count - 1; loop >= 0; loop--)
                    {
                        // Removing from the highest queued index down keeps lower indexes valid;
                        // device k sits at list item k + 1 because of the search entry.
                        listView_Device.Items.RemoveAt(remove_list[loop] + 1);
                        // deleteDevice returns the remaining device count, which bounds the
                        // renumbering below.
                        list_len = GlobalVar.mDeviceInfo.deleteDevice(remove_list[loop]);
                    }

                    // update tag indexes
                    for (int i = 0; i < list_len; i++)
                    {
                        // Tags and DeviceInfo indexes are renumbered 0, 1, 2 in list order; for
                        // serials A, B, A the two remaining items become 0 and 1.
                        listView_Device.Items[i + 1].Tag = i;
                        GlobalVar.mDeviceInfo.setIndex(i, i);
                    }
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Main ### add_device_to_listview() exception!");
            }
        }

        /// <summary>
        /// Builds the three-line item text: model name, "@" plus the COM port for connect type 1 or
        /// the searched IP address otherwise, then the user text cut to 10 characters plus "..."
        /// when longer, so "BenchSupplyLeft" shows as "BenchSuppl...". On an exception the partly
        /// built text is returned.
        /// </summary>
        private string getDeviceString(int device_index, string input)
        {
            string output = "";
            string temp = "";

            try
            {
                temp = GlobalVar.mDeviceInfo.getUserText(device_index);

                int cut_length = 10;

                if (temp.Length > cut_length)
                {
                    temp = temp.Substring(0, cut_length);
                    temp += "...";
                }

                output = input + "\n@";  //device model name

                //show connection information
                if (GlobalVar.mDeviceInfo.getConnectType(device_index) == 1)
                    output += GlobalVar.mDeviceInfo.getCOMPort(device_index);
                else
                    output += GlobalVar.mDeviceInfo.getIpAddrSearch(device_index);

                output += "\n" + temp;

                return output;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Main ### getDeviceString() exception!");
                return output;
            }

        }

        /// <summary>
        /// From another thread, Invoke blocks the caller until the UI thread has run the delegate;
        /// on the UI thread it runs directly.
        /// </summary>
        private void ThreadSafe(MethodInvoker method)
        {
            if (InvokeRequired)
                Invoke(method);
            else
                method();
        }

        /// <summary>
        /// Handles DeviceInfo's disconnect event: the device index comes from the event arguments
        /// as ProcessEventArgs, and removal is handed to removeList on the UI thread.
        /// </summary>
        private void DisconnectEvent(object sender, System.EventArgs e)
        {
            System.Diagnostics.Debug.WriteLine("### Main ### Disconnect event: index=" + ((ProcessEventArgs)(object)e).Index.ToString());
            int index = ((ProcessEventArgs)(object)e).Index;

            try
            {
                ThreadSafe(new MethodInvoker(() => removeList(index)));
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Main ### DisconnectEvent() exception!");
            }

        }

        /// <summary>
        /// Finds the device's class in ClassId, appends "(M)" when a master-slave capable device
        /// reports 1 or "(S)" when it reports 2, and formats the result with getDeviceString; with
        /// no matching class it returns an empty string.
        /// </summary>
        private string get_item_string(int device_index)
        {
            string itemString = "";
            int id = 0;

            try
            {
                for (int j = 0; j < GlobalVar.ClassId.Length; j++)
                {
                    if (Int32.TryParse(GlobalVar.ClassId[j], out id))
                    {
                        if (id == GlobalVar.mDeviceInfo.getClassID(device_index))
                        {
                            string device_type_string = ""; // (M), (S) ... display behind the model name in (**) e.g. M for Master
                            DeviceSupportFlag s = GlobalVar.mDeviceInfo.device_get_support_structure(device_index);
                            bool isUseMasterSlave = s.master_slave_advance;

                            if (isUseMasterSlave)
                            {
                                int isOffMaster = GlobalVar.mDeviceInfo.getOff_Master_Slave(device_index);

                                if (isOffMaster == 1)
                                    device_type_string = "(M)";
                                else if (isOffMaster == 2)
                                    device_type_string = "(S)";
                            }

                            itemString = getDeviceString(device_index, GlobalVar.ClassInfo_Name[j] + device_type_string);
                            break;
                        }
                    }
                }

                if (itemString == "")
                    System.Diagnostics.Debug.WriteLine("### Main ### get_item_string() error!");

                return itemString;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Main ### get_item_string() exception!");
                return itemString;
            }

        }

        /// <summary>
        /// Returns the model name for a class id from ClassInfo_Name, or an empty string when no
        /// key matches; demo mode uses it to name its four devices.
        /// </summary>
        private string get_ini_model_name(int class_id)
        {
            string ini_model_name = "";
            int id = 0;

            try
            {
                for (int j = 0; j < GlobalVar.ClassId.Length; j++)
                {
                    if (Int32.TryParse(GlobalVar.ClassId[j], out id))
                    {
                        if (id == class_id)
                        {
                            ini_model_name = GlobalVar.ClassInfo_Name[j];
                            break;
                        }
                    }
                }

                if (ini_model_name == "")
                    System.Diagnostics.Debug.WriteLine("### Main ### get_ini_model_name() error!");
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Main ### get_ini_model_name() exception!");
            }

            return ini_model_name;
        }

        /// <summary>
        /// Rebuilds the text of every list item whose Tag equals the device index from the event,
        /// so a changed user text shows at once.
        /// </summary>
        private void UserTextChangeEvent(object sender, System.EventArgs e)
        {
            try
            {
                int index = ((UserTextProcessEventArgs)(object)e).index;
                string item_str = "";
                item_str = get_item_string(index);

                for (int i = 1; i < listView_Device.Items.Count; i++)
                {
                    ListViewItem item = listView_Device.Items[i];
                    // The loop starts at 1 because the search entry at 0 has no device Tag to
                    // cast.
                    if ((int)item.Tag == index)
                    {
                        item.Text = item_str;
                    }
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Main ### UserTextChangeEvent() exception!");
            }

        }

        /// <summary>
        /// Handles a lost device: while any device is open, its item only turns red and the device
        /// is disabled, and timer1_Tick turns it black again once it is enabled; with nothing open,
        /// the item and device are deleted and all Tags and indexes renumbered, since deleting
        /// shifts every later device.
        /// </summary>
        private void removeList(int index)
        {
            try
            {
                // getIndex maps the device to the Tag value searched for below.
                int tag_index = GlobalVar.mDeviceInfo.getIndex(index);

                for (int i = 1; i < listView_Device.Items.Count; i++)
                {
                    if ((int)listView_Device.Items[i].Tag == tag_index)
                    {
                        if (GlobalVar.get_show_device_number() != 0)
                        {
                            listView_Device.Items[i].ForeColor = Color.Red;
                            GlobalVar.mDeviceInfo.setEnable(index, false);
                        }
                        else
                        {
                            listView_Device.Items.RemoveAt(i);
                            // Item i shows device i - 1, so removing item 3 deletes device 2, and
                            // renumbering gives the next device Tag 2.
                            int list_len = GlobalVar.mDeviceInfo.deleteDevice(i - 1);

                            for (int j = 0; j < list_len; j++)
                            {
                                listView_Device.Items[j + 1].Tag = j;
                                GlobalVar.mDeviceInfo.setIndex(j, j);
                            }
                        }
                        break;
                    }
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Main ### removeList() exception!");
            }
        }

        /// <summary>
        /// Opens the Configuration dialog modally unless a device is open, and applies a language
        /// change made in it: reset_language relabels the window and the new index is saved to
        /// cmd.ini.
        /// </summary>
        private void searchForDevicesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (GlobalVar.get_show_device_number() != 0)
                    return; // search is on-going!

                // The language index is captured before the dialog so a change can be detected
                // after it closes.
                int lan_index = GlobalVar.enumLanguage;

                // mConfiguration_FormClosed clears the field when the dialog closes, so a new
                // dialog is normally created each time.
                if (mConfiguration != null)
                {
                    mConfiguration.ShowDialog();
                }
                else
                {
                    mConfiguration = new Configuration();
                    mConfiguration.FormClosed += new FormClosedEventHandler(mConfiguration_FormClosed);
                    mConfiguration.ShowDialog();
                }

                if (lan_index != GlobalVar.enumLanguage)
                {
                    reset_language();
                    write_language_setting_to_ini(); // write new language to ini file!
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Main ### searchForDevicesToolStripMenuItem_Click() exception!");
            }
        }
        #region "Configuration Form Action"

        private void mConfiguration_FormClosed(object sender, FormClosedEventArgs e)
        {
            mConfiguration = null;
        }

        #endregion

        /// <summary>
        /// show_device_list_busy rejects a second call while main_show_device_list is still
        /// running; the Return key handler uses the same flag.
        /// </summary>
        private void listView_Apps_DoubleClick(object sender, EventArgs e)
        {
            if (show_device_list_busy)
            {
                System.Diagnostics.Debug.WriteLine("### Main ### show_device_list_busy!");
                return;
            }
            show_device_list_busy = true;
            main_show_device_list();
            show_device_list_busy = false;
        }

        /// <summary>
        /// Maps the selected app icon to intAppSelected; a locked icon shows the license form for
        /// apps 5 and 6 or a service message for app 4. Multi control opens at once for all
        /// devices, while every other app gets a context menu of devices whose click is handled in
        /// contextMenuStrip1_ItemClicked. If no icon is selected, intAppSelected keeps its last
        /// value.
        /// </summary>
        private void main_show_device_list()
        {
            try
            {
                int index = 0;

                if (listView_Apps.SelectedItems != null)
                {
                    if (listView_Apps.Items[0].Selected)
                    {
                        intAppSelected = 0; //Terminal Application selected
                    }
                    else if (listView_Apps.Items[1].Selected)
                    {
                        intAppSelected = 1; //Setting Application selected
                    }
                    else if (listView_Apps.Items[2].Selected)
                    {
                        intAppSelected = 2; //Update Application selected
                    }
                    else if (listView_Apps.Items[3].Selected)
                    {
                        intAppSelected = 3; //SeqLog Application selected
                    }
                    else if (listView_Apps.Items[4].Selected)
                    {
                        intAppSelected = 4; // Calibration Application selected
                        if (Color.Gray == listView_Apps.Items[intAppSelected].ForeColor)
                        {
                            System.Windows.Forms.MessageBox.Show(GlobalVar.language_calib_please_contact_ea_sevice);
                            return;
                        }
                    }
                    else if (listView_Apps.Items[5].Selected)
                    {
                        intAppSelected = 5; //Function Gnerator Application selected
                        if (Color.Gray == listView_Apps.Items[intAppSelected].ForeColor)
                        {
                            main_show_license_winform();
                            return;
                        }
                    }
                    else if (listView_Apps.Items[6].Selected)
                    {
                        intAppSelected = 6; //MultipleControl Application selected
                        if (Color.Gray == listView_Apps.Items[intAppSelected].ForeColor)
                        {
                            main_show_license_winform();
                            return;
                        }

                        // Multi control needs at least one known device and at least one device
                        // item after the search entry.
                        int deviceCount_temp = GlobalVar.mDeviceInfo.DeviceCount();

                        if (deviceCount_temp == 0)
                        {
                            System.Windows.Forms.MessageBox.Show(GlobalVar.language_main_search_device_first);
                            return;
                        }

                        if (GlobalVar.listView_device_g.Items.Count <= 1)
                        {
                            System.Windows.Forms.MessageBox.Show(GlobalVar.language_main_search_device_first);
                            return;
                        }

                        // While any device is open multi control does not start; the message is
                        // shown only when device 0 runs a different app.
                        if (GlobalVar.get_show_device_number() != 0)
                        {
                            // make sure only one device is opened 
                            int appSelected_temp = GlobalVar.mDeviceInfo.getActiveFunction(0);
                            if (appSelected_temp != intAppSelected)
                                System.Windows.Forms.MessageBox.Show(GlobalVar.language_main_close_all_for_multi);
                            return;
                        }

                        // Every listed device is set to app 6 before MultiControl is created with
                        // device 0 and true.
                        for (int i = 1; i < GlobalVar.listView_device_g.Items.Count; i++)
                        {
                            int index_temp = (int)GlobalVar.listView_device_g.Items[i].Tag;
                            GlobalVar.mDeviceInfo.setActiveFunction(index_temp, intAppSelected);
                        }

                        mMultiControl = new MultiControl(0, true);
                        mMultiControl.Show();
                        return;
                    }

                    // For the other apps nothing opens while multi control is open.
                    if (GlobalVar.multi_control_open)
                    {
                        System.Diagnostics.Debug.WriteLine("### Main ### Multi control is open now!");
                        return;
                    }

                    contextMenuStrip1.Items.Clear();

                    for (int i = 1; i < listView_Device.Items.Count; i++)
                    {
                        index = (int)listView_Device.Items[i].Tag;
                        string itemString = GlobalVar.mDeviceInfo.getDeviceName(index);

                        // For the function generator, devices that do not support it are left out
                        // of the menu.
                        if (intAppSelected == 5)
                        {
                            if (!GlobalVar.is_device_support_function_generator(index))
                                continue; // ignore not supported device for low power pulsing
                        }

                        if (GlobalVar.mDeviceInfo.getConnectType(index) == 1)
                        {
                            // COM port
                            itemString += " (" + GlobalVar.mDeviceInfo.getCOMPort(index) + ")";
                        }
                        else
                        {
                            itemString += " (" + GlobalVar.mDeviceInfo.getIpAddrSearch(index) + ")";
                        }

                        // A null user text leaves the device out of the menu; longer texts are cut
                        // to their first 14 characters, so a 20-character text shows 14.
                        string str = GlobalVar.mDeviceInfo.getUserText(index);

                        if (str != null)
                        {
                            if (str.Length > 15)
                                str = str.Substring(0, 14);
                            itemString += " " + str;
                            contextMenuStrip1.Items.Add(itemString);
                            // The Tag carries the device index to contextMenuStrip1_ItemClicked.
                            contextMenuStrip1.Items[contextMenuStrip1.Items.Count - 1].Tag = index;
                        }
                        else
                            System.Diagnostics.Debug.WriteLine("### Main ### null user text!");
                    }

                    // With no device entry added, no menu appears.
                    if (contextMenuStrip1.Items.Count > 0)
                        contextMenuStrip1.Show(Cursor.Position); // show the menu at the cursor
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Main ### main_show_device_list() exception!");
            }
        }

        /// <summary>
        /// Returns true when the device's class id is among the ClassId keys and, as a side effect,
        /// splits fields 1 to 4 of that class entry on ':' into ClassInfo_HMI, ClassInfo_KE,
        /// ClassInfo_LT and ClassInfo_CAN. The loop does not stop at a match, so the last matching
        /// key fills those arrays; an entry with fewer than five fields throws and the result is
        /// false.
        /// </summary>
        private bool IsDeviceSupported(int device_index)
        {
            //check whether this device support this application
            bool flag = false;
            int id = 0;

            try
            {
                int class_id = GlobalVar.mDeviceInfo.getClassID(device_index);

                for (int j = 0; j < GlobalVar.ClassId.Length; j++)
                {
                    if (Int32.TryParse(GlobalVar.ClassId[j], out id))
                    {
                        if (class_id == id)
                        {
                            flag = true;

                            string str = null;
                            string[] sArray = new string[5];
                            str = GlobalVar.ClassInfo[j];
                            sArray = str.Split(';');
                            GlobalVar.ClassInfo_HMI = sArray[1].Split(':');
                            GlobalVar.ClassInfo_KE = sArray[2].Split(':');
                            GlobalVar.ClassInfo_LT = sArray[3].Split(':');
                            GlobalVar.ClassInfo_CAN = sArray[4].Split(':');
                        }
                    }
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Main ### IsDeviceSupported() exception!");
                flag = false;
            }
            return flag;
        }

        /// <summary>
        /// Opens the chosen device in the app picked in main_show_device_list. It refuses while an
        /// update form is open, when ten devices are open, when the device is already open (with a
        /// message only if it runs another app) and, silently, for an invalid device; then it
        /// records the app on the device and opens the form. App 6 does nothing here because multi
        /// control starts directly from the app list.
        /// </summary>
        private void contextMenuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                int device_index = (int)e.ClickedItem.Tag;
                contextMenuStrip1.Hide();

                if (GlobalVar.update_is_open)
                {
                    System.Windows.Forms.MessageBox.Show(GlobalVar.language_main_close_others);
                    return;
                }

                // The limit of ten open devices is separate from max_device_number.
                if (GlobalVar.get_show_device_number() >= 10)
                {
                    System.Windows.Forms.MessageBox.Show(GlobalVar.language_main_exceed_max_device_num);
                    return;
                }

                if (GlobalVar.mDeviceInfo.getIsShow(device_index))
                {
                    int appSelected = GlobalVar.mDeviceInfo.getActiveFunction(device_index);
                    if (appSelected != intAppSelected)
                        System.Windows.Forms.MessageBox.Show(GlobalVar.language_main_close_others);
                    return;
                }

                if (GlobalVar.mDeviceInfo.getConnectType(device_index) == 0)
                {
                    return;
                }

                // The app is recorded before the form opens; this value is what the already-open
                // check compares against next time.
                GlobalVar.mDeviceInfo.setActiveFunction(device_index, intAppSelected);

                // When the refresh flag is set, the device's firmware version is refreshed before
                // any app opens.
                if (GlobalVar.update_fw_version_refresh)
                    GlobalVar.refresh_fw_version_after_update(device_index);

                //show selected device in specified application
                if (intAppSelected == 0)
                {
                    mTerminal = new Terminal(device_index);
                    mTerminal.Show();
                }
                else if (intAppSelected == 1)
                {
                    mSettings = new Settings(device_index);
                    mSettings.Show();
                }
                else if (intAppSelected == 2)
                {
                    main_call_update(device_index);
                }
                else if (intAppSelected == 3)
                {
                    mSequence_Log = new Sequence_Log(device_index);
                    mSequence_Log.Show();
                }
                else if (intAppSelected == 4)
                {
                    main_call_calibration(device_index);
                }
                else if (intAppSelected == 5)
                {
                    if (!GlobalVar.is_device_support_function_generator(device_index))
                    {
                        System.Windows.Forms.MessageBox.Show(GlobalVar.language_general_device_not_support);
                        return;
                    }

                    mFunctionGen = new FunctionGen(device_index);
                    mFunctionGen.Show();
                }
                else if (intAppSelected == 6)
                {

                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Main ### contextMenuStrip1_ItemClicked() exception!");
            }
        }

        /// <summary>
        /// Replaces the drag cursor with the dragged device's icon: the image at drawIndex is drawn
        /// on white, white is made transparent, and the bitmap becomes the cursor. GetHicon
        /// allocates a native icon, which DestroyIcon releases right after the cursor is built;
        /// this repeats for every feedback event during the drag.
        /// </summary>
        private void listView_Device_GiveFeedback(object sender, GiveFeedbackEventArgs e)
        {
            //Create user cursor
            try
            {
                using (Bitmap b = new Bitmap(imgList_Device.Images[drawIndex].Width, imgList_Device.Images[drawIndex].Height))
                {
                    using (Graphics g = Graphics.FromImage(b))
                    {
                        g.Clear(Color.White);
                        g.DrawImage(imgList_Device.Images[drawIndex], 0, 0);
                    }

                    b.MakeTransparent(Color.White);
                    e.UseDefaultCursors = false;

                    IntPtr handle = b.GetHicon();
                    Cursor.Current = new Cursor(handle);
                    DestroyIcon(handle);
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Main ### listView_Device_GiveFeedback() exception!");
            }
        }

        /// <summary>
        /// Starts a move drag for each selected device item, recording its image index for the
        /// cursor; starting at 1 keeps the search entry from being dragged. DoDragDrop blocks until
        /// the drop ends, and its data is the ListViewItem that listView_Apps_DragDrop reads.
        /// </summary>
        private void listView_Device_ItemDrag(object sender, ItemDragEventArgs e)
        {
            try
            {
                for (int i = 1; i < listView_Device.Items.Count; i++)
                {
                    if (listView_Device.Items[i].Selected)
                    {
                        drawIndex = listView_Device.Items[i].ImageIndex;
                        listView_Device.DoDragDrop(e.Item, DragDropEffects.Move);
                        
                    }
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Main ### listView_Device_ItemDrag() exception!");
            }
        }

        /// <summary>
        /// Opens the dropped device in the app icon nearest the drop point: it repeats the checks
        /// of the menu path, also refuses while multi control is open, then records the app on the
        /// device and opens it by position, with the lock checks for apps 4 to 6 inside the switch.
        /// </summary>
        private void listView_Apps_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                // Drop coordinates arrive in screen space and are converted to the list's client
                // space; NearestIndex gives -1 when no item is near, which reaches the default
                // branch.
                Point point = listView_Apps.PointToClient(new Point(e.X, e.Y));
                int index = this.listView_Apps.InsertionMark.NearestIndex(point);
                ListViewItem item = (ListViewItem)e.Data.GetData(typeof(ListViewItem));
                // The dragged item's Tag is the device index.
                int device_index = (int)item.Tag;
                
                if (GlobalVar.update_is_open)
                {
                    System.Windows.Forms.MessageBox.Show(GlobalVar.language_main_close_others);
                    return;
                }

                if (GlobalVar.get_show_device_number() >= 10)
                {
                    System.Windows.Forms.MessageBox.Show(GlobalVar.language_main_exceed_max_device_num);
                    return;
                }

                if (GlobalVar.mDeviceInfo.getIsShow(device_index))
                {
                    int appSelected = GlobalVar.mDeviceInfo.getActiveFunction(device_index);
                    // The comparison uses the dropped-on position rather than intAppSelected.
                    if (appSelected != index)
                        System.Windows.Forms.MessageBox.Show(GlobalVar.language_main_close_others);
                    return;
                }

                if (GlobalVar.mDeviceInfo.getConnectType(device_index) == 0)
                    return;

                if (GlobalVar.multi_control_open)
                {
                    System.Diagnostics.Debug.WriteLine("### Main ### Multi control is open now!");
                    return;
                }


                GlobalVar.mDeviceInfo.setActiveFunction(device_index, index);

                if (GlobalVar.update_fw_version_refresh)
                    GlobalVar.refresh_fw_version_after_update(device_index);

                switch (index)
                {
                    case 0: // Terminal Application
                        mTerminal = new Terminal(device_index);
                        mTerminal.Show();
                        break;
                    case 1: // Setting Application
                        mSettings = new Settings(device_index);
                        mSettings.Show();
                        break;
                    case 2: // Update Application
                        main_call_update(device_index);
                        break;
                    case 3: // SeqLog Application
                        mSequence_Log = new Sequence_Log(device_index);
                        mSequence_Log.Show();
                        break;
                    case 4: //Calibration Application
                        if (Color.Gray == listView_Apps.Items[index].ForeColor)
                        {
                            System.Windows.Forms.MessageBox.Show(GlobalVar.language_calib_please_contact_ea_sevice);
                            return;
                        }
                        main_call_calibration(device_index);
                        break;
                    case 5: // Function Generator Application
                        if (Color.Gray == listView_Apps.Items[index].ForeColor)
                        {
                            main_show_license_winform();
                            return;
                        }

                        if (!GlobalVar.is_device_support_function_generator(device_index))
                        {
                            System.Windows.Forms.MessageBox.Show(GlobalVar.language_general_device_not_support);
                            return;
                        }

                        mFunctionGen = new FunctionGen(device_index);
                        mFunctionGen.Show();
                        break;
                    case 6: // MultipleControl Application
                        if (Color.Gray == listView_Apps.Items[index].ForeColor)
                        {
                            main_show_license_winform();
                            return;
                        }

                        // With devices open, the dragged device's app is overwritten with 9999
                        // before the message, replacing the 6 recorded above.
                        if (GlobalVar.get_show_device_number() != 0)
                        {
                            GlobalVar.mDeviceInfo.setActiveFunction(device_index, 9999);
                            System.Windows.Forms.MessageBox.Show(GlobalVar.language_main_close_all_for_multi);
                            return;
                        }

                        int index_temp = 0;

                        // Every listed device is set to app 6, and MultiControl opens with the
                        // dragged device and false, whereas the app-list path passes 0 and true.
                        for (int i = 1; i < GlobalVar.listView_device_g.Items.Count; i++)
                        {
                            index_temp = (int)GlobalVar.listView_device_g.Items[i].Tag;
                            GlobalVar.mDeviceInfo.setActiveFunction(index_temp, index);
                        }

                        mMultiControl = new MultiControl(device_index, false);
                        mMultiControl.Show();
                        break;
                    default:
                        System.Diagnostics.Debug.WriteLine("### Main ### Application index error!");
                        break;
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Main ### listView_Apps_DragDrop() exception!");
            }
        }

        /// <summary>
        /// Checks that a device can be calibrated: demo mode always passes; otherwise the device is
        /// opened and marked shown while probing, a master-slave capable device whose reply has
        /// both low bits of byte 4 set is refused with a message, and a remote command is sent. The
        /// device is closed and unmarked before returning true; a failed open, a refusal or an
        /// exception returns false.
        /// </summary>
        private bool main_calibration_check_master_slave(int device_index)
        {
            bool ret = false;

            try
            {
                if (GlobalVar.boolDemoMode)
                    return true;

                // A failed open is still followed by closeDevice before returning false.
                if (!GlobalVar.mDeviceInfo.openDevice(device_index)) // open first
                {
                    GlobalVar.mDeviceInfo.closeDevice(device_index);
                    return false;
                }
                GlobalVar.mDeviceInfo.setIsShow(device_index, true);

                DeviceSupportFlag s = GlobalVar.mDeviceInfo.device_get_support_structure(device_index);
                ret = s.master_slave_advance;

                if (ret)
                {
                    byte[] returnByte = null;

                    // The reply is indexed directly, so a null or too short reply throws and the
                    // catch returns false.
                    returnByte = GlobalVar.mDeviceInfo.sendMOBUSCommand(device_index, "00 03 01 90 00 02 C4 0B");

                    // With byte 4 = 0x07, 0x07 & 0x3 = 3 and the device is refused; 0x01 gives 1
                    // and passes.
                    if ((returnByte[4] & 0x3) == 3) // Slave function is active
                    {
                        System.Windows.Forms.MessageBox.Show(GlobalVar.language_main_calibration_not_ok_by_master);
                        GlobalVar.mDeviceInfo.closeDevice(device_index);
                        GlobalVar.mDeviceInfo.setIsShow(device_index, false);
                        return false;
                    }
                }

                // A 20 ms pause separates the probe from the remote command.
                Thread.Sleep(20);

                // Validate device can be set in remote
                bool selectFlag_temp = GlobalVar.send_remote_command(device_index, NOT_EXIST_OFFSET);

                GlobalVar.mDeviceInfo.closeDevice(device_index);
                GlobalVar.mDeviceInfo.setIsShow(device_index, false);

                return true;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Main ### main_calibration_check_master_slave() exception!");
                return false;
            }
        }

        /// <summary>
        /// Gates the update form: class ids 52 and 62 are refused, class 41 asks the user to
        /// confirm a direct Ethernet connection, and every other class must be on a COM port
        /// (connect type 1). No device may be open, the master-slave and remote checks must pass,
        /// the update marker file must be absent, and the class must be found by IsDeviceSupported,
        /// which also fills the ClassInfo_* arrays.
        /// </summary>
        private void main_call_update(int device_index)
        {
            try
            {
                int class_id = GlobalVar.mDeviceInfo.getClassID(device_index);

                if (52 == class_id || 62 == class_id)
                {
                    System.Windows.Forms.MessageBox.Show(GlobalVar.language_general_device_not_support);
                    return;
                }

                if (41 == class_id)
                {
                    DialogResult selectFlag = System.Windows.Forms.MessageBox.Show(GlobalVar.language_update_ethernet_direct_connect, "", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);

                    if (selectFlag == DialogResult.Cancel)
                        return;
                }
                else
                {
                    if (GlobalVar.mDeviceInfo.getConnectType(device_index) != 1)
                    {
                        System.Windows.Forms.MessageBox.Show(GlobalVar.language_main_connect_via_usb);
                        return;
                    }
                }

                if (GlobalVar.get_show_device_number() != 0)
                {
                    System.Windows.Forms.MessageBox.Show(GlobalVar.language_main_close_all_for_update);
                    return;
                }

                if (!update_check_master_and_open(device_index))
                    return;

                if (File.Exists(GlobalVar.update_open_file))
                {
                    System.Windows.Forms.MessageBox.Show(GlobalVar.language_main_close_all_for_update);
                    return;
                }

                //show device Update Application
                if (IsDeviceSupported(device_index))
                {
                    Update_Main mUpdate_Main = new Update_Main(device_index);
                    mUpdate_Main.Show();
                }
                else
                    System.Windows.Forms.MessageBox.Show(GlobalVar.language_main_device_not_support);
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Main ### main_call_update() exception!");
            }
        }

        /// <summary>
        /// Refuses class ids 52, 62, 24, 16, 55 and 57, then opens the calibration form only when
        /// main_calibration_check_master_slave returns true.
        /// </summary>
        private void main_call_calibration(int device_index)
        {
            try
            {
                int class_id = GlobalVar.mDeviceInfo.getClassID(device_index);

                if (52 == class_id || 62 == class_id)
                {
                    System.Windows.Forms.MessageBox.Show(GlobalVar.language_general_device_not_support);
                    return;
                }

                if(24 == class_id || 16 == class_id || 55 == class_id || 57 == class_id)
                {
                    System.Windows.Forms.MessageBox.Show(GlobalVar.language_general_device_not_support);
                    return;
                }

                bool ret = main_calibration_check_master_slave(device_index);

                if (ret)
                {
                    mCalibration = new Calibration(device_index);
                    mCalibration.Show();
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Main ### main_call_calibration() exception!");
            }
        }

        /// <summary>
        /// Returns false, after a message, when the remote command with NOT_EXIST_OFFSET fails;
        /// otherwise waits another 20 ms, sends the command with 0 and returns true whatever that
        /// second result is. An exception before the first result returns the initial true.
        /// </summary>
        private bool device_can_be_set_in_remote(int device_index)
        {
            bool ret = true;

            try
            {
                Thread.Sleep(20);

                // Validate device can be set in remote
                bool selectFlag = GlobalVar.send_remote_command(device_index, NOT_EXIST_OFFSET);

                if (!selectFlag)
                {
                    System.Windows.Forms.MessageBox.Show(GlobalVar.language_terminal_can_not_set_remote);
                    ret = false;
                }
                else
                {
                    Thread.Sleep(20);
                    // make sure device is in local after the remote information is fetched
                    selectFlag = GlobalVar.send_remote_command(device_index, 0);
                }

                return ret;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Main ### device_can_be_set_in_remote() exception!");
                return ret;
            }
        }

        /// <summary>
        /// The same probe as the calibration check, with the update message on refusal and
        /// device_can_be_set_in_remote as the final gate; the device is closed and unmarked before
        /// the result is returned.
        /// </summary>
        private bool update_check_master_and_open(int device_index)
        {
            bool ret = false;

            try
            {
                if (!GlobalVar.mDeviceInfo.openDevice(device_index)) // open first
                {
                    GlobalVar.mDeviceInfo.closeDevice(device_index);
                    return false;
                }
                GlobalVar.mDeviceInfo.setIsShow(device_index, true);

                DeviceSupportFlag s = GlobalVar.mDeviceInfo.device_get_support_structure(device_index);
                ret = s.master_slave_advance;

                if (ret)
                {
                    byte[] returnByte = null;

                    returnByte = GlobalVar.mDeviceInfo.sendMOBUSCommand(device_index, "00 03 01 90 00 02 C4 0B");

                    if ((returnByte[4] & 0x3) == 3) // Slave function is active
                    {
                        System.Windows.Forms.MessageBox.Show(GlobalVar.language_main_update_not_ok_by_master);
                        GlobalVar.mDeviceInfo.closeDevice(device_index);
                        GlobalVar.mDeviceInfo.setIsShow(device_index, false);
                        return false;
                    }
                }

                bool set_remote_ok = device_can_be_set_in_remote(device_index);

                GlobalVar.mDeviceInfo.closeDevice(device_index);
                GlobalVar.mDeviceInfo.setIsShow(device_index, false);

                if (set_remote_ok)
                    return true;
                else
                    return false;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Main ### update_check_master_and_open() exception!");
                return false;
            }
        }

        /// <summary>
        /// Accepts whatever effect the source allows; listView_Device_ItemDrag offers only Move.
        /// </summary>
        private void listView_Apps_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = e.AllowedEffect;
        }

        /// <summary>
        /// Acts only when the search entry is selected: it runs a new search in SearchWinForm
        /// unless demo mode is on, a sequence, log or function generator runs on any device, or
        /// both USB and network search are disabled, which clears the list and closes all devices.
        /// With devices open the old list is kept and search_with_open_function set; otherwise old
        /// items are removed and devices closed first. After the search the firmware re-update
        /// check runs and an open multi control is recreated.
        /// </summary>
        private void listView_Device_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (listView_Device.Items[0].Selected)
                {
                    if (GlobalVar.boolDemoMode)
                        return;

                    if (!GlobalVar.boolUSBEnable && !GlobalVar.boolNETEnable)
                    {
                        // Items are removed at position 1 until only the search entry is left.
                        while (listView_Device.Items.Count >= 2)
                        {
                            listView_Device.Items.RemoveAt(1);
                        }
                        for (int i = 0; i < GlobalVar.mDeviceInfo.DeviceCount(); i++)
                            GlobalVar.mDeviceInfo.closeDevice(i);
                        System.Windows.Forms.MessageBox.Show(GlobalVar.language_main_search_is_disabled);
                        return;
                    }

                    int device_index = 0;
                    bool seqLogStatus = false;
                    bool logStatus = false;
                    bool fgIsRunning = false;

                    // The first device running a sequence, log or function generator ends the
                    // handler without a search or message.
                    for (int i = 1; i < GlobalVar.listView_device_g.Items.Count; i++)
                    {
                        device_index = (int)GlobalVar.listView_device_g.Items[i].Tag;
                        SeqLogParameter y = GlobalVar.mDeviceInfo.device_get_seqlog_structure(device_index);

                        logStatus = y.log_is_running;
                        seqLogStatus = y.seq_is_running;

                        if (seqLogStatus || logStatus) // SeqLog or log is running!
                        {
                            System.Diagnostics.Debug.WriteLine("### Main ### Ignore search for SeqLog is running.");
                            return;
                        }

                        fgIsRunning = GlobalVar.mDeviceInfo.getFgIsRunning(device_index);

                        if (fgIsRunning)
                        {
                            System.Diagnostics.Debug.WriteLine("### Main ### Ignore search for FG is running.");
                            return;
                        }
                    }

                    if (GlobalVar.get_show_device_number() != 0)
                    {
                        System.Diagnostics.Debug.WriteLine("### Main ### Search with open function!");
                        GlobalVar.search_with_open_function = true;
                    }

                    // Disconnect polling is paused during the search so timer1_Tick does not touch
                    // the list while it is rebuilt; it restarts at the end.
                    timer1.Enabled = false;

                    if (!GlobalVar.search_with_open_function)
                    {
                        //remove old devies
                        while (listView_Device.Items.Count >= 2)
                        {
                            //Remove item at end if list box is not empty
                            listView_Device.Items.RemoveAt(1);
                        }

                        for (int i = 0; i < GlobalVar.mDeviceInfo.DeviceCount(); i++)
                            GlobalVar.mDeviceInfo.closeDevice(i);
                    }


                    SearchWinForm searchWinForm = new SearchWinForm();
                    searchWinForm.mMain_Win = this;
                    searchWinForm.ShowDialog();

                    // search_thread_done still false after the modal dialog means it was closed
                    // before the search finished.
                    if (searchWinForm.search_thread_done)
                        GlobalVar.search_form_closed_by_user = false;
                    else
                        GlobalVar.search_form_closed_by_user = true;

                    check_fw_update_again();

                    // The open multi control is closed and opened again with device 0 and true, as
                    // from the app list.
                    if (GlobalVar.multi_control_open)
                    {
                        mMultiControl.Close();
                        mMultiControl = new MultiControl(0, true);
                        mMultiControl.Show();
                    }

                    GlobalVar.search_with_open_function = false;
                    timer1.Enabled = true;
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Main ### device_can_be_set_in_remote() exception!");
            }
        }

        /// <summary>
        /// Pings the address with a 32-byte payload, DontFragment set and a 1000 ms timeout, and
        /// tries once more on failure, so an unreachable device takes about two seconds; it runs on
        /// a background worker from timer1_Tick. Any exception, such as an unresolvable address,
        /// counts as unreachable.
        /// </summary>
        private bool ethernet_device_exist(string ip_address)
        {
            try
            {
                System.Net.NetworkInformation.Ping ping = new System.Net.NetworkInformation.Ping();
                System.Net.NetworkInformation.PingOptions options = new System.Net.NetworkInformation.PingOptions();

                // Use the default Ttl value which is 128,
                // but change the fragmentation behavior.
                options.DontFragment = true;

                // Create a buffer of 32 bytes of data to be transmitted.
                string data = "aaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaa";
                byte[] buffer = System.Text.Encoding.ASCII.GetBytes(data);
                int timeout = 1000; // 1000 ms!
                System.Net.NetworkInformation.PingReply reply = ping.Send(ip_address, timeout, buffer, options);

                if (reply.Status == System.Net.NetworkInformation.IPStatus.Success)
                {
                    return true;
                }
                else
                {
                    System.Diagnostics.Debug.WriteLine("### Main ### Timer ping fail once with " + ip_address);
                    reply = ping.Send(ip_address, timeout, buffer, options);

                    if (reply.Status == System.Net.NetworkInformation.IPStatus.Success)
                    {
                        return true;
                    }
                    else
                    {
                        System.Diagnostics.Debug.WriteLine("### Main ### Timer ping fail twice with " + ip_address);
                        return false;
                    }
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Main ### ethernet_device_exist() exception!");
                return false;
            }
        }

        /// <summary>
        /// Returns the given path when the file exists; otherwise asks the user to choose a file in
        /// Update_Select_FW and returns its selecte_fw_file after the dialog closes.
        /// </summary>
        private string check_update_upd_file_exist(string original_file)
        {
            string selected_file = original_file;

            try
            {
                if (File.Exists(original_file))
                    System.Diagnostics.Debug.WriteLine("### Main ### update .upd file exist.");
                else
                {
                    // user should select new upd file
                    Update_Select_FW mUpdate_Select_FW = new Update_Select_FW(original_file);
                    mUpdate_Select_FW.ShowDialog();
                    selected_file = mUpdate_Select_FW.selecte_fw_file;
                    System.Diagnostics.Debug.WriteLine("### Main ### Select new FW update file: " + selected_file);
                }

                return selected_file;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Main ### check_update_upd_file_exist() exception!");                
                return selected_file;
            }
        }

        /// <summary>
        /// Inserts the character after every position characters of the text. For "A1B2C3D4E5F6", 2
        /// and "-" it inserts at 2, 5, 8, 11 and 14, giving "A1-B2-C3-D4-E5-F6"; the next index,
        /// 17, equals the new length, so no trailing dash is added. A null base string gives an
        /// empty result.
        /// </summary>
        private string AppendAtPosition(string baseString, int position, string character)
        {
            try
            {
                System.Text.StringBuilder taboo = new System.Text.StringBuilder(baseString);
                for (int i = position; i < taboo.Length; i += position + character.Length)
                    taboo.Insert(i, character);
                return taboo.ToString();
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Main ### timer_check_update_Tick() exception!");
                return "";
            }
        }

        private string build_neighbors_arguments(string action, string net_card_name, string ip, string mac)
        {
            System.Net.IPAddress ip_addr;

            if (ip == null || !System.Net.IPAddress.TryParse(ip.Trim(), out ip_addr))
                return null;

            if (string.IsNullOrEmpty(mac))
                return null;

            foreach (char c in mac)
            {
                if (!Uri.IsHexDigit(c) && c != '-')
                    return null;
            }

            return "interface ip " + action + " neighbors " + net_card_name + " " + ip_addr.ToString() + " " + mac;
        }

        /// <summary>
        /// When update\error holds any file, asks whether to update again and appends the answer to
        /// update_log.txt. On yes, each error file chosen in Update_Error_List is processed in
        /// turn: its update file is unzipped, a neighbor entry for the device's IP and MAC is added
        /// with netsh, the update dialog runs, the unpacked files are removed and the neighbor
        /// entry is deleted again.
        /// </summary>
        private void check_fw_update_again()
        {
            string mac_addr = "";

            try
            {
                string check_update_error_path = GlobalVar.USER_PUBLIC_DOC + @"\update\error";

                if (Directory.Exists(check_update_error_path))
                {
                    DirectoryInfo dinfo = new DirectoryInfo(check_update_error_path);
                    if (dinfo.GetFiles("*.*").Length != 0)
                    {
                        string info = GlobalVar.language_main_update_lan_again;
                        string caption = "";
                        string user_response_yes_no = "";
                        // The answer is logged before acting on it, and a failure writing the log
                        // does not stop the update.
                        DialogResult selectFlag = System.Windows.Forms.MessageBox.Show(info, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                        if (selectFlag == DialogResult.Yes)
                            user_response_yes_no = GlobalVar.language_main_user_update_lan_yes;
                        else
                            user_response_yes_no = GlobalVar.language_main_user_update_lan_no;

                        try
                        {
                            string update_log_file = GlobalVar.USER_PUBLIC_DOC + @"\update\update_log.txt";

                            using (StreamWriter outputFile = File.AppendText(update_log_file))
                            {
                                outputFile.WriteLine("");
                                outputFile.WriteLine("Date and Time: " + GlobalVar.get_date_time());
                                outputFile.WriteLine(user_response_yes_no);
                                outputFile.WriteLine("");
                                outputFile.Close();
                            }
                        }
                        catch
                        {
                            System.Diagnostics.Debug.WriteLine("### Main ### check_fw_update_again() write user response exception!");
                        }

                        if (selectFlag == DialogResult.Yes)
                        {
                            Update_Error_List mUpdate_Error_List = new Update_Error_List();
                            mUpdate_Error_List.ShowDialog();
                            System.Collections.Generic.List<string> fws_selected = mUpdate_Error_List.selected_file;
                            int list_len = fws_selected.Count;

                            System.Diagnostics.Debug.WriteLine("### Main ### User select {0} files ", list_len);

                            for (int i = 0; i < list_len; i++)
                            {
                                System.Diagnostics.Debug.WriteLine("### Main ### Do update for " + fws_selected[i]);
                                GlobalVar.update_error_info_file_name = fws_selected[i];
                                // Lines are read in order: old IP, update file path, a
                                // space-separated id line, and two more values passed to the
                                // update dialog.
                                StreamReader inputFile = new StreamReader(File.OpenRead(fws_selected[i]));

                                string old_ip = inputFile.ReadLine();
                                string fw_upd_file = inputFile.ReadLine();
                                string old_id = inputFile.ReadLine();
                                // id_array has six slots, so an id line with more than six fields
                                // throws and the outer catch ends the method; field 3 holds the
                                // MAC without separators.
                                string[] id_array = new string[6];
                                char splitter = ' ';
                                int index = 0;
                                string[] arr = old_id.Split(splitter);
                                foreach (string str in arr)
                                {
                                    id_array[index] = str;
                                    index++;
                                }
                                // A dash goes in every two characters, so "A1B2C3D4E5F6" becomes
                                // "A1-B2-C3-D4-E5-F6", a form build_neighbors_arguments accepts.
                                mac_addr = AppendAtPosition(id_array[3], 2, "-");

                                string old_ss1 = inputFile.ReadLine();
                                string old_ss2 = inputFile.ReadLine();

                                inputFile.Close();

                                // A missing update file is replaced by the user's choice before
                                // unzipping.
                                fw_upd_file = check_update_upd_file_exist(fw_upd_file);

                                // unzip update.upd
                                bool ret = GlobalVar.ExtractZipFile(fw_upd_file, "PRODUCTION_PASSWORD_PLACEHOLDER", GlobalVar.USER_PUBLIC_DOC + @"\Update_files");

                                // A failed unzip returns from the whole method, so later files in
                                // the selection are not processed.
                                if (!ret)
                                {
                                    System.Diagnostics.Debug.WriteLine("### Main ### ELR 5000 update again unzip fail!");
                                    return;
                                }

                                //ELR 5000: Set up ARP entry
                                try
                                {
                                    // An invalid IP or MAC makes build_neighbors_arguments return
                                    // null, and the thrown FormatException goes to the catch, so
                                    // the update still runs without a neighbor entry.
                                    string net_card_name3 = GlobalVar.get_network_card_name(old_ip);
                                    string ip_temp = old_ip;
                                    string mac_temp = mac_addr;
                                    string arp_temp = build_neighbors_arguments("add", net_card_name3, ip_temp, mac_temp);
                                    System.Diagnostics.Debug.WriteLine("### Main ### Do update again for IP:" + ip_temp + " with MAC:" + mac_temp);

                                    if (arp_temp == null)
                                        throw new FormatException("Invalid IP or MAC address in update error file.");

                                    System.Diagnostics.Process process2 = new System.Diagnostics.Process();
                                    System.Diagnostics.ProcessStartInfo startInfo2 = new System.Diagnostics.ProcessStartInfo();
                                    startInfo2.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
                                    startInfo2.CreateNoWindow = true;
                                    startInfo2.FileName = "netsh.exe";
                                    startInfo2.Arguments = arp_temp;
                                    // UseShellExecute with the runas verb starts netsh elevated,
                                    // which can show an elevation prompt; the process is not
                                    // waited for.
                                    startInfo2.UseShellExecute = true;
                                    startInfo2.Verb = "runas";
                                    process2.StartInfo = startInfo2;
                                    process2.Start();
                                }
                                catch
                                {
                                    System.Diagnostics.Debug.WriteLine("### Update ### Add ARP entry exception!");
                                }

                                //ELR 5000: Call process
                                Update_Process_ELR5000 mUpdate_Process_ELR5000 = new Update_Process_ELR5000(id_array, old_ss1, old_ss2);
                                // ShowDialog blocks until the update dialog closes; the dialog is
                                // disposed afterwards.
                                mUpdate_Process_ELR5000.ShowDialog();
                                mUpdate_Process_ELR5000.Dispose();

                                //Clean folder
                                GlobalVar.delete_all_update_files();

                                //ELR 5000: Clear ARP entry
                                try
                                {
                                    // The same command with "delete" removes the entry added
                                    // before the update.
                                    string net_card_name3 = GlobalVar.get_network_card_name(old_ip);
                                    string ip_temp = old_ip;
                                    string mac_temp = mac_addr;
                                    string arp_temp = build_neighbors_arguments("delete", net_card_name3, ip_temp, mac_temp);

                                    if (arp_temp == null)
                                        throw new FormatException("Invalid IP or MAC address in update error file.");

                                    System.Diagnostics.Process process2 = new System.Diagnostics.Process();
                                    System.Diagnostics.ProcessStartInfo startInfo2 = new System.Diagnostics.ProcessStartInfo();
                                    startInfo2.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
                                    startInfo2.CreateNoWindow = true;
                                    startInfo2.FileName = "netsh.exe";
                                    startInfo2.Arguments = arp_temp;
                                    startInfo2.UseShellExecute = true;
                                    startInfo2.Verb = "runas";
                                    process2.StartInfo = startInfo2;
                                    process2.Start();
                                }
                                catch
                                {
                                    System.Diagnostics.Debug.WriteLine("### Update ### check_fw_update_again() delete ARP entry exception!");
                                }

                                // The user confirms before each next file; no prompt follows the
                                // last one.
                                if (i < (list_len - 1))
                                    System.Windows.Forms.MessageBox.Show(GlobalVar.language_update_wait_for_next, "", MessageBoxButtons.OK);                                
                            }
                        }
                    }
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Main ### check_fw_update_again() exception!");
            }
        }

        /// <summary>
        /// Binds a UDP client to GlobalVar.NetPort, sends "?" to the same port at the given address
        /// and waits up to 1000 ms for any reply: a reply returns true, a timeout or socket error
        /// returns false. The address is parsed and the client created before the try, so a bad
        /// address or a port in use throws to the caller.
        /// </summary>
        private bool get_udp_reply_from_any_device(string ip_address)
        {
            int l_port = GlobalVar.NetPort;
            string message = "?";
            System.Net.IPAddress ip_addr = System.Net.IPAddress.Parse(ip_address);
            System.Net.Sockets.UdpClient client = new System.Net.Sockets.UdpClient(l_port);
            client.Client.ReceiveTimeout = 1000;
            try
            {
                client.Connect(ip_addr, l_port);

                //Send detect device information to any device                                                                   
                System.Net.IPEndPoint ep = new System.Net.IPEndPoint(System.Net.IPAddress.Any, 0);
                byte[] bytes = System.Text.Encoding.ASCII.GetBytes(message);
                client.Send(bytes, bytes.Length);
                System.Diagnostics.Debug.WriteLine("### Main ### ELR 5000 update again sends UDP OK");

                //Receive the response
                byte[] buffer = client.Receive(ref ep);
                string result = System.Text.Encoding.ASCII.GetString(buffer);
                System.Diagnostics.Debug.WriteLine("### Main ### ELR 5000 update again receive : " + result + ". From port " + ep.Port.ToString() + " with IP " + ep.Address.ToString());
                client.Close();

                return true;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Main ### UDP exception! Device does not reply!");
                client.Close();
                return false;
            }
        }

        /// <summary>
        /// Every 3000 ms, outside demo mode, it syncs the debug menu text, applies a pending
        /// language reset, then walks the devices and probes each one that is not open, not red and
        /// not invalid: COM devices by looking up their port among the current port names, Ethernet
        /// devices by a ping on a background worker. Lost devices go to removeList and found ones
        /// are enabled.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e) // disconnect detect!
        {
            try
            {
                if (GlobalVar.boolDemoMode)
                    return;

                // When logging was switched off while the menu still offers to disable it, the
                // menu is reset and DEBUG_LOG "0" written to cmd.ini.
                if (!GlobalVar.boolDebugLogEnable)
                {
                    if (GlobalVar.language_main_debug_disable == debugEnableToolStripMenuItem1.Text)
                    {
                        debugEnableToolStripMenuItem1.Text = GlobalVar.language_main_debug_enable;
                        iniReader.Write("SETUP", "DEBUG_LOG", "0");
                        System.Diagnostics.Debug.WriteLine("### Main ### CMD logging is disabled by file write error.");
                    }
                }

                // A language change requested through GlobalVar.reset_language is applied here on
                // the UI thread and then saved to cmd.ini.
                if (GlobalVar.reset_language)
                {
                    GlobalVar.reset_language = false;
                    reset_language();
                    write_language_setting_to_ini(); // write new language to ini file!
                    System.Diagnostics.Debug.WriteLine("### Main ### -------> Reset language!");
                }

                // Port names are read once per tick and shared by all COM devices.
                string[] ports = System.IO.Ports.SerialPort.GetPortNames();
                bool exist = false;

                for (int j = 0; j < GlobalVar.mDeviceInfo.DeviceCount(); j++)
                {
                    // Device j is shown at list item j + 1, while i is DeviceInfo's index for it
                    // and is used in every DeviceInfo call below.
                    int i = GlobalVar.mDeviceInfo.getIndex(j);
                    // attention: this check must not be removed by any circumstances!!                    

                    if (GlobalVar.mDeviceInfo.getIsShow(i))
                        continue; // device is opened by this programm!
                    else if (listView_Device.Items[j + 1].ForeColor == System.Drawing.Color.Red)
                    {
                        // A red item turns black once the device is enabled again; red devices are
                        // not probed here.
                        if (GlobalVar.mDeviceInfo.getEnable(i))
                        {
                            listView_Device.Items[j + 1].ForeColor = System.Drawing.Color.Black;
                            System.Diagnostics.Debug.WriteLine("### Main ### -------> Set red to black!");
                        }
                        continue;
                    }

                    // While an update runs, no device is probed.
                    if (GlobalVar.update_is_open)
                        continue;

                    if (GlobalVar.mDeviceInfo.getConnectType(i) == 0)
                        continue;
                    else if (GlobalVar.mDeviceInfo.getConnectType(i) == 2)
                    {
                        try
                        {
                            // Each Ethernet device gets a new worker on every tick, so a slow ping
                            // can overlap the next tick's worker for the same device.
                            BackgroundWorker bgWorker = new BackgroundWorker();
                            bgWorker.DoWork += new DoWorkEventHandler(bgWorker_DoWork);
                            bgWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgWorker_RunWorkerCompleted);
                            bgWorker.RunWorkerAsync(i);
                        }
                        catch
                        {
                            System.Diagnostics.Debug.WriteLine("### Main ### Timer detects ethernet device existing exception!");
                        }
                    }
                    else if (GlobalVar.mDeviceInfo.getConnectType(i) == 1)
                    {
                        try
                        {
                            string comPort = GlobalVar.mDeviceInfo.getCOMPort(i);
                            exist = false;

                            for (int m = 0; m < ports.Length; m++)
                            {
                                // Contains makes "COM1" also match a present "COM10".
                                if (ports[m].Contains(comPort))
                                    exist = true;
                            }
                            //check whether the COM port of the usb device still exists
                            if (exist == false)
                            {
                                System.Diagnostics.Debug.WriteLine("### Main ### timer1 detects USB disconnect!" + comPort);
                                //Remove the usb from listView when the usb disappear
                                ThreadSafe(new MethodInvoker(() => removeList(i)));
                                continue;
                            }
                            GlobalVar.mDeviceInfo.setEnable(i, true);
                        }
                        catch
                        {
                            System.Diagnostics.Debug.WriteLine("### Main ### Timer detects USB device existing exception!");
                        }
                    }

                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Main ### timer1_Tick() exception!");
            }

        }

        /// <summary>
        /// Runs on a worker thread and returns the device index as Result, plus NOT_EXIST_OFFSET
        /// when both pings fail, so device 3 unreachable gives 65283. If an exception is caught
        /// here, Result stays null.
        /// </summary>
        private void bgWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                int index = (int)e.Argument;
                bool exist = true;
                string ipAdd = GlobalVar.mDeviceInfo.getIpAddrSearch(index);
                exist = ethernet_device_exist(ipAdd);

                if (!exist)
                    e.Result = index + NOT_EXIST_OFFSET;
                else
                    e.Result = index;

            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Main ### bgWorker_DoWork() exception!");
            }
        }

        /// <summary>
        /// Decodes the worker result on the UI thread: below NOT_EXIST_OFFSET the device is
        /// reachable and enabled; otherwise subtracting the offset gives the lost index, e.g. 65283
        /// gives 3, which removeList handles. A null Result makes the cast throw and only the log
        /// line runs.
        /// </summary>
        private void bgWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                if (e.Error != null)
                {
                    System.Windows.Forms.MessageBox.Show(e.Error.Message);
                }
                else
                {
                    int index = (int)e.Result;

                    if (index < NOT_EXIST_OFFSET)
                    {
                        GlobalVar.mDeviceInfo.setEnable(index, true);
                    }
                    else
                    {
                        index -= NOT_EXIST_OFFSET;
                        System.Diagnostics.Debug.WriteLine("### Main ### bgWorker_RunWorkerCompleted() detects disconnect!");
                        ThreadSafe(new MethodInvoker(() => removeList(index)));
                    }
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Main ### bgWorker_RunWorkerCompleted() exception!");
            }
        }

        /// <summary>
        /// Releasing the right button shows device information for the selected devices.
        /// </summary>
        private void listView_Device_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
                main_show_device_info();
        }

        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        //Main Window - Create Main Board - Resize
        private void Main_Win_SizeChanged(object sender, EventArgs e)
        {
            // Both divider lines are stretched to the window width from their start, and the
            // splitter position is saved for the next language change.
            try
            {
                //Update the item position
                lineShape_Devices.X2 = lineShape_Devices.X1 + this.Width;
                lineShape_Apps.X2 = lineShape_Apps.X1 + this.Width; //The shape parameter is integer                    

                spliter_distance = splitContainer1.SplitterDistance;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Main ### Main_Win_SizeChanged() exception!");
            }

        }

        /// <summary>
        /// Toggles debug logging, stores it in cmd.ini as "1" or "0", and on enabling creates a new
        /// empty time-stamped log file, as Main_Win_Load does.
        /// </summary>
        private void debugEnableToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            try
            {
                if (GlobalVar.boolDebugLogEnable == false)
                {
                    debugEnableToolStripMenuItem1.Text = GlobalVar.language_main_debug_disable;
                    GlobalVar.boolDebugLogEnable = true;
                    iniReader.Write("SETUP", "DEBUG_LOG", "1");

                    // Update debug log path
                    DateTime theTime = DateTime.Now;
                    string sTime = String.Format("{0:dd-MM-yy_HH-mm-ss}", theTime);
                    string debug_log_name = @"\debug_log_" + sTime + ".txt";
                    GlobalVar.debug_log_path = GlobalVar.USER_PUBLIC_DOC + debug_log_name;
                    File.Create(GlobalVar.debug_log_path).Dispose();
                }
                else
                {
                    debugEnableToolStripMenuItem1.Text = GlobalVar.language_main_debug_enable;
                    GlobalVar.boolDebugLogEnable = false;
                    iniReader.Write("SETUP", "DEBUG_LOG", "0");
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Main ### debugEnableToolStripMenuItem1_Click() exception!");
            }
        }

        /// <summary>
        /// Lets the user pick a patch archive, unpacks it with a fixed password into device_info,
        /// and reloads the deviceclass.ini data and device icons. The initial folder follows
        /// update_fw_path when set, and the file name is always cleared before the dialog opens,
        /// overriding the name chosen above.
        /// </summary>
        private void loadPatchFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                string strDir = GlobalVar.USER_PUBLIC_DOC + @"\device_info";

                // An empty path starts in the public documents folder; a path whose file is
                // missing still opens in its folder.
                if ("" == GlobalVar.update_fw_path)
                {
                    openFileDialog_load_patch.InitialDirectory = GlobalVar.USER_PUBLIC_DOC;
                    openFileDialog_load_patch.FileName = "";
                }
                else if (File.Exists(GlobalVar.update_fw_path))
                {
                    openFileDialog_load_patch.InitialDirectory = Path.GetDirectoryName(GlobalVar.update_fw_path);
                    openFileDialog_load_patch.FileName = Path.GetFileName(GlobalVar.update_fw_path);
                }
                else
                {
                    openFileDialog_load_patch.InitialDirectory = Path.GetDirectoryName(GlobalVar.update_fw_path);
                    openFileDialog_load_patch.FileName = "";
                }

                openFileDialog_load_patch.FileName = "";

                if (openFileDialog_load_patch.ShowDialog() == DialogResult.OK)
                {
                    bool ret = GlobalVar.ExtractZipFile(openFileDialog_load_patch.FileName, "PRODUCTION_PASSWORD_PLACEHOLDER", strDir);

                    if (!ret)
                        return;

                    main_refresh_setting_for_device_class_ini();

                    System.Windows.Forms.MessageBox.Show(GlobalVar.language_main_patch_success);
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Main ### loadPatchFileToolStripMenuItem_Click() exception!");
            }
        }

        /// <summary>
        /// Opens the help PDF for language index 0 to 6 with the shell; if that file is missing the
        /// English one is opened, and a failure to start a viewer is only logged.
        /// </summary>
        private void helpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                string help_filename = "power_control_help_en.pdf";
                string help_file_path = "";

                switch (GlobalVar.enumLanguage)
                {
                    case 0://English
                        help_filename = "power_control_help_en.pdf";
                        break;
                    case 1://Chinese
                        help_filename = "power_control_help_cn.pdf";
                        break;
                    case 2://German
                        help_filename = "power_control_help_de.pdf";
                        break;
                    case 3://Russan
                        help_filename = "power_control_help_ru.pdf";
                        break;
                    case 4://French
                        help_filename = "power_control_help_fr.pdf";
                        break;
                    case 5://Spanish 
                        help_filename = "power_control_help_es.pdf";
                        break;
                    case 6://Korean
                        help_filename = "power_control_help_ko.pdf";
                        break;
                    default:
                        System.Diagnostics.Debug.WriteLine("### Main ### helpToolStripMenuItem_Click() language error!");
                        break;
                }

                help_file_path = GlobalVar.USER_PUBLIC_DOC +  @"\device_info\" + help_filename;

                if (System.IO.File.Exists(help_file_path))
                    System.Diagnostics.Process.Start(help_file_path);
                else
                {
                    System.Diagnostics.Debug.WriteLine("### Main ### User select language help file does not exist. Show English.");
                    help_filename = "power_control_help_en.pdf";
                    help_file_path = GlobalVar.USER_PUBLIC_DOC +  @"\device_info\" + help_filename;
                    System.Diagnostics.Process.Start(help_file_path);
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Main ### helpToolStripMenuItem_Click() exception!");
            }
        }

        private void licenseManagementToolStripMenuItem_Click(object sender, EventArgs e)
        {
            main_show_license_winform();
        }

        /// <summary>
        /// Creates a new License_Main each time, subscribes mainLicenseCompleteEvent and shows it
        /// modally, so the event arrives before ShowDialog returns.
        /// </summary>
        private void main_show_license_winform()
        {
            try
            {
                mLicense_Main = new License_Main();
                mLicense_Main.LicenseCompleteEvent += new License_Main.LicenseEventHandler(mainLicenseCompleteEvent);
                mLicense_Main.ShowDialog();
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Main ### main_show_license_winform() exception!");
            }
        }

        /// <summary>
        /// Applies the feature bits of a completed license: bits equal to the current ones change
        /// nothing; in demo mode they are stored as valid and icons stay unlocked; a low byte other
        /// than 255 with bit 8 set marks the license invalid and keeps the rest; otherwise the
        /// license becomes valid, icons are updated, the title gets a trial suffix for exactly 255,
        /// and keys and expiration date are stored.
        /// </summary>
        private void mainLicenseCompleteEvent(object sender, CompleteLicenseEventArgs e)
        {
            try
            {
                System.Diagnostics.Debug.WriteLine("### Main ### e.enabled_features = {0}", e.enabled_features);

                if (GlobalVar.license_enabled_features == e.enabled_features)
                {
                    System.Diagnostics.Debug.WriteLine("### Main ### Same enabled feature!");
                    return;
                }

                if (GlobalVar.boolDemoMode)
                {
                    // demo mode can show all enabled features
                    GlobalVar.license_valid = true;
                    GlobalVar.license_enabled_features = e.enabled_features;
                    System.Diagnostics.Debug.WriteLine("### Main ### Demo mode has already showed all license feature.");
                    return;
                }

                // E.g. 8 gives 8 & 255 = 8, not 255, and 8 & 8 ≠ 0, so invalid; 255 passes because
                // its low byte is 255 although bit 8 is set.
                if (255 != (e.enabled_features & 255) && 0 != (e.enabled_features & 8))
                {
                    System.Diagnostics.Debug.WriteLine("### Main ### mainLicenseCompleteEvent() This license is for PI Configurator!");
                    GlobalVar.license_valid = false; // this license is for PI configurator!
                }
                else
                {
                    GlobalVar.license_valid = true;
                    GlobalVar.license_enabled_features = e.enabled_features;
                    main_check_license_and_enable_advanced_icons();

                    if (255 == GlobalVar.license_enabled_features)
                        this.Text = "Contoso Power Control" + version_main + " (Trial)";
                    else
                        this.Text = "Contoso Power Control" + version_main;

                    GlobalVar.validated_productKey = e.productKey;
                    GlobalVar.validated_activationKey = e.activationKey;
                    GlobalVar.licenseExpirationDate = e.expirationDate; // get expiratin date from valid license
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Main ### mainLicenseCompleteEvent() exception!");
            }
        }


        /// <summary>
        /// Packs two 16-bit values into one int, low part in bits 0 to 15 and high part in bits 16
        /// to 31; the ushort cast keeps a negative low part from filling the high bits with ones.
        /// For 100 and 100: 100 | 6553600 = 6553700.
        /// </summary>
        public int MakeLong(short lowPart, short highPart)
        {
            return (int)(((ushort)lowPart) | (uint)(highPart << 16));
        }

        /// <summary>
        /// Sends message 4149 to the list view with the packed horizontal and vertical spacing;
        /// reading listview.Handle creates the window handle if it does not exist yet.
        /// </summary>
        public void ListViewItem_SetSpacing(ListView listview, short leftPadding, short topPadding)
        {
            try
            {
                SendMessage(listview.Handle, 4149, IntPtr.Zero, (IntPtr)MakeLong(leftPadding, topPadding));
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Main ### ListViewItem_SetSpacing() exception!");
            }
        }

        /// <summary>
        /// Each second it enables the menu only while no device is open; on the first tick after
        /// Main_Win_Load set check_fw_update it also shows the feature window if enabled, reports
        /// an expired license and offers the firmware re-update.
        /// </summary>
        private void timer_check_update_Tick(object sender, EventArgs e)
        {
            try
            {
                if (check_fw_update)
                {
                    // The flag is cleared before the modal dialogs open, so ticks that fire while
                    // they are shown do not repeat these steps.
                    check_fw_update = false;

                    if (GlobalVar.show_feature_win)
                    {
                        mNew_Feature = new New_Feature();
                        mNew_Feature.ShowDialog();
                    }

                    if (GlobalVar.License_Invalid_Type.Lic_Invalid_Expiration == GlobalVar.lic_invalid)
                        System.Windows.Forms.MessageBox.Show(GlobalVar.lic_invalid_info);

                    check_fw_update_again();
                }

                if (GlobalVar.get_show_device_number() != 0)
                    HMExplorer_Menu.Enabled = false;
                else
                    HMExplorer_Menu.Enabled = true;
            }
            catch
            {
                timer_check_update.Enabled = true;
                System.Diagnostics.Debug.WriteLine("### Main ### timer_check_update_Tick() exception!");
            }
        }

        /// <summary>
        /// Reloads translations and relabels the search entry, the seven app icons, the menu items
        /// and the title; app items 4 to 6 are relabelled only when present, and German uses a
        /// fixed shorter text for the function generator. It also re-runs create_device_icon_list
        /// and restores the saved splitter position.
        /// </summary>
        private void refresh_main_related_string()
        {
            try
            {
                GlobalVar.read_translation_strings();
                listView_Device.Items[0].Text = GlobalVar.language_main_search_device;
                listView_Apps.Items[0].Text = GlobalVar.language_general_terminal;
                listView_Apps.Items[1].Text = GlobalVar.language_general_settings;
                listView_Apps.Items[2].Text = GlobalVar.language_general_update;
                listView_Apps.Items[3].Text = GlobalVar.language_general_seqlog;

                int index = 4;

                if (listView_Apps.Items.Count > index)
                    listView_Apps.Items[index].Text = GlobalVar.language_general_calibration;

                index = 5;

                if (listView_Apps.Items.Count > index)
                    listView_Apps.Items[index].Text = GlobalVar.language_general_function_gen;

                if (2 == GlobalVar.enumLanguage) // German
                {
                    if (listView_Apps.Items.Count > index)
                        listView_Apps.Items[index].Text = "Funktions- generator"; // override to let it fit
                }

                index = 6;

                if (listView_Apps.Items.Count > index)
                    listView_Apps.Items[index].Text = GlobalVar.language_general_multi_control;

                create_device_icon_list();

                //Re-adjust the split bar
                splitContainer1.SplitterDistance = spliter_distance;

                if (GlobalVar.boolDebugLogEnable)
                    debugEnableToolStripMenuItem1.Text = GlobalVar.language_main_debug_disable;
                else
                    debugEnableToolStripMenuItem1.Text = GlobalVar.language_main_debug_enable;

                if (GlobalVar.boolDemoMode)
                    demoEnableToolStripMenuItem.Text = GlobalVar.language_main_demo_disable;
                else
                    demoEnableToolStripMenuItem.Text = GlobalVar.language_main_demo_enable;

                refresh_main_window_header();
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Main ### refresh_main_related_string() exception!");
            }
        }

        /// <summary>
        /// Sets the title to the product name and version, plus a translated production suffix when
        /// production mode is on.
        /// </summary>
        private void refresh_main_window_header()
        {
            this.Text = "Contoso Power Control" + version_main;
            if (GlobalVar.update_production_mode)
                this.Text += " - " + GlobalVar.language_production_mode;
        }

        /// <summary>
        /// Saves the language index under SETUP/LANGUAGE in cmd.ini, where Main_Win_Load reads it
        /// at the next start.
        /// </summary>
        private void write_language_setting_to_ini()
        {
            string language = GlobalVar.enumLanguage.ToString();
            iniReader.Write("SETUP", "LANGUAGE", language);
        }

        private void UpdateLanguage()
        {
            System.Globalization.CultureInfo culture = Infralution.Localization.CultureManager.ApplicationUICulture;
        }



        private void _cultureManager_UICultureChanged(System.Globalization.CultureInfo newCulture)
        {
            //Since we may also need to update controls that aren't bound, call the
            //UpdateLanguage() method to actually perform the update
            UpdateLanguage();
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                About About_box = new About();
                DialogResult result = About_box.ShowDialog();
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Main ### aboutToolStripMenuItem_Click() exception!");
            }

        }

        /// <summary>
        /// Switches demo mode when no device or update is open. On: all devices are closed and
        /// cleared, four devices with fixed class ids and nominal ratings are added and listed, and
        /// all app icons unlocked. Off: the list is cleared and icons restored from the license
        /// state read before the switch. The search entry is grayed while demo mode is on.
        /// </summary>
        private void demoEnableToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (GlobalVar.get_show_device_number() != 0 || GlobalVar.update_is_open)
                {
                    System.Windows.Forms.MessageBox.Show(GlobalVar.language_main_close_others);
                    return;
                }

                bool multi_enable = GlobalVar.is_license_support_multi_control();
                bool fg_enable = GlobalVar.is_license_support_fg();
                bool calib_enable = GlobalVar.is_license_support_calibration();

                if (GlobalVar.boolDemoMode == false) // enable demo mode
                {
                    GlobalVar.boolDemoMode = true;
                    demoEnableToolStripMenuItem.Text = GlobalVar.language_main_demo_disable;

                    for (int i = 0; i < GlobalVar.mDeviceInfo.DeviceCount(); i++)
                        GlobalVar.mDeviceInfo.closeDevice(i);

                    GlobalVar.mDeviceInfo.Clear();

                    while (listView_Device.Items.Count >= 2)
                        listView_Device.Items.RemoveAt(1);

                    // device class id
                    int PSB_9080_3U = 32;
                    int PSI_9080_3U = 58;
                    int PSI_9040_3U = 66;
                    int PSI_9040_6U = 68;

                    string ini_name_c_id_1 = get_ini_model_name(PSB_9080_3U); // PSB 9080 3U
                    string ini_name_c_id_2 = get_ini_model_name(PSI_9080_3U); // PSI 9080 3U
                    string ini_name_c_id_3 = get_ini_model_name(PSI_9040_3U); // PSI 9040 3U
                    string ini_name_c_id_4 = get_ini_model_name(PSI_9040_6U); // PSI 9040 6U

                    // The four devices get indexes 0 to 3 in this order, which the setNominal
                    // calls below rely on.
                    GlobalVar.mDeviceInfo.addDevice(3, PSB_9080_3U, "Demo1", ini_name_c_id_1, "11111111", "V2.01", "V2.25", "V1.6.5", "Demo1", "Demo1", ini_name_c_id_1);
                    GlobalVar.mDeviceInfo.addDevice(3, PSI_9080_3U, "Demo2", ini_name_c_id_2, "22222222", "V2.01", "V2.25", "V1.6.5", "Demo2", "Demo2", ini_name_c_id_2);
                    GlobalVar.mDeviceInfo.addDevice(3, PSI_9040_3U, "Demo3", ini_name_c_id_3, "33333333", "V2.09", "V2.08", "V1.0.7.1", "Demo3", "Demo3", ini_name_c_id_3);
                    GlobalVar.mDeviceInfo.addDevice(3, PSI_9040_6U, "Demo4", ini_name_c_id_4, "44444444", "V2.09", "V2.08", "V1.0.7.1", "Demo4", "Demo4", ini_name_c_id_4);

                    GlobalVar.mDeviceInfo.setNominalVoltage(0, 80); // PSB 9080 3U
                    GlobalVar.mDeviceInfo.setNominalCurrent(0, 170);
                    GlobalVar.mDeviceInfo.setNominalPower(0, 3500);
                    GlobalVar.mDeviceInfo.setNominalResistanceMax(0, 12);
                    GlobalVar.mDeviceInfo.setNominalResistanceMin(0, 0);

                    GlobalVar.mDeviceInfo.setNominalVoltage(1, 80); // PSI 9080 3U
                    GlobalVar.mDeviceInfo.setNominalCurrent(1, 170);
                    GlobalVar.mDeviceInfo.setNominalPower(1, 5000);
                    GlobalVar.mDeviceInfo.setNominalResistanceMax(1, 12);
                    GlobalVar.mDeviceInfo.setNominalResistanceMin(1, 0);

                    GlobalVar.mDeviceInfo.setNominalVoltage(2, 500); // PSI 9040 3U
                    GlobalVar.mDeviceInfo.setNominalCurrent(2, 180);
                    GlobalVar.mDeviceInfo.setNominalPower(2, 30000);
                    GlobalVar.mDeviceInfo.setNominalResistanceMax(2, 170);
                    GlobalVar.mDeviceInfo.setNominalResistanceMin(2, 0);

                    GlobalVar.mDeviceInfo.setNominalVoltage(3, 1500); // PSI 9040 6U
                    GlobalVar.mDeviceInfo.setNominalCurrent(3, 60);
                    GlobalVar.mDeviceInfo.setNominalPower(3, 30000);
                    GlobalVar.mDeviceInfo.setNominalResistanceMax(3, 2700);
                    GlobalVar.mDeviceInfo.setNominalResistanceMin(3, 0);

                    // Only the search entry is left, so add_device_to_listview adds all four
                    // devices, drawn blue, and skips duplicate removal because demo mode is on.
                    add_device_to_listview();
                    main_enable_advanced_feature_icons(true, true, true); // enable advanced features under Demo Mode
                }
                else // disable demo mode
                {
                    GlobalVar.boolDemoMode = false;
                    demoEnableToolStripMenuItem.Text = GlobalVar.language_main_demo_enable;

                    GlobalVar.mDeviceInfo.Clear();
                    // Removing from 4 down to 1 keeps each remaining position valid; it relies on
                    // exactly four demo items being listed.
                    listView_Device.Items.RemoveAt(4);
                    listView_Device.Items.RemoveAt(3);
                    listView_Device.Items.RemoveAt(2);
                    listView_Device.Items.RemoveAt(1);
                    main_enable_advanced_feature_icons(fg_enable, multi_enable, calib_enable);
                }

                if (GlobalVar.boolDemoMode)
                    listView_Device.Items[0].ForeColor = System.Drawing.SystemColors.GrayText; // disable search for demo mode
                else
                    listView_Device.Items[0].ForeColor = System.Drawing.SystemColors.WindowText; // enable search for normal mode

                listView_Device.Items[0].Selected = false; // cancel search for demo mode!
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Main ### demoEnableToolStripMenuItem_Click() exception!");
            }
        }

        private void listView_Device_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
                main_show_device_info();
        }

        /// <summary>
        /// With at least one device listed and the search entry not selected, opens a modal
        /// information dialog for each selected device; an invalid selected device ends the method
        /// and skips later selections.
        /// </summary>
        private void main_show_device_info()
        {
            try
            {
                int index = 0;

                if (listView_Device.Items.Count >= 2)
                {
                    if (!listView_Device.Items[0].Selected)
                    {
                        for (int i = 1; i < listView_Device.Items.Count; i++)
                        {
                            if (listView_Device.Items[i].Selected)
                            {
                                index = (int)listView_Device.Items[i].Tag;

                                if (GlobalVar.mDeviceInfo.getConnectType(index) == 0)
                                {
                                    //User selected invalid device!
                                    return;
                                }

                                Device_Information DeviceInfo = new Device_Information(index);
                                DialogResult result = DeviceInfo.ShowDialog();
                            }
                        }
                    }
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Main ### main_show_device_info() exception!");
            }
        }

        /// <summary>
        /// Return on the app list runs the same guarded path as a double click.
        /// </summary>
        private void listView_Apps_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyData == Keys.Return)
                {
                    if (show_device_list_busy)
                    {
                        System.Diagnostics.Debug.WriteLine("### Main ### show_device_list_busy!");
                        return;
                    }
                    show_device_list_busy = true;
                    main_show_device_list();
                    show_device_list_busy = false;
                }
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Main ### listView_Apps_KeyDown() exception!");
            }
        }

        /// <summary>
        /// Repeats the deviceclass.ini part of Main_Win_Load after a patch: reloads class ids and
        /// entries, reloads icons, rebuilds ClassInfo_Name and ClassInfo_Support and republishes
        /// the controls; a missing file blanks title and icon as at load.
        /// </summary>
        private void main_refresh_setting_for_device_class_ini()
        {

            try
            {
                string devicefile = GlobalVar.USER_PUBLIC_DOC + @"\device_info\deviceclass.ini";

                if (File.Exists(devicefile) == false)
                {
                    System.Diagnostics.Debug.WriteLine("### Main ### Ini file does not exist!");
                    this.Icon = null;
                    this.Text = "";
                    return;
                }

                //Ini deviceclass Reader
                iniReader_device = new INIHelper(GlobalVar.USER_PUBLIC_DOC + @"\device_info\deviceclass.ini");

                //settings
                iniReader_device.GetAllKeyValues("CLASSES", out GlobalVar.ClassId, out GlobalVar.ClassInfo);

                //dummy
                iniReader_device.GetAllKeyValues("NAMES", out GlobalVar.Support_Device_Name, out GlobalVar.Support_Dummy);

                //Device image list
                imgList_Device.ImageSize = new Size(50, 50);
                create_device_icon_list();

                //settings classInfo decompose                 
                string str = null;
                string[] sArray = new string[6];
                GlobalVar.ClassInfo_Name = new string[GlobalVar.ClassId.Length];

                //Get Device Model Name
                for (int i = 0; i < GlobalVar.ClassId.Length; i++)
                {
                    str = GlobalVar.ClassInfo[i];
                    sArray = str.Split(';');
                    GlobalVar.ClassInfo_Name[i] = sArray[0];
                }

                GlobalVar.ClassInfo_Support = new string[GlobalVar.ClassId.Length];

                //Get Device support lins
                for (int i = 0; i < GlobalVar.ClassId.Length; i++)
                {
                    str = GlobalVar.ClassInfo[i];
                    sArray = str.Split(';');
                    GlobalVar.ClassInfo_Support[i] = sArray[5];
                }

                GlobalVar.listView_device_g = listView_Device;
                GlobalVar.imageList_device_g = imgList_Device;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Main ### main_refresh_setting_for_device_class_ini() exception!");
            }

        }

        /// <summary>
        /// Maps enumLanguage to a UI culture: 0 English, 1 simplified Chinese, 2 German, 3 Russian,
        /// 4 French, 5 Spanish, 6 Korean, and any other value such as 7 English. Setting
        /// ApplicationUICulture lets the culture manager reapply localized resources;
        /// refresh_main_related_string then sets the texts built in code.
        /// </summary>
        public void reset_language()
        {
            try
            {
                switch (GlobalVar.enumLanguage)
                {
                    case 0: // English
                        Infralution.Localization.CultureManager.ApplicationUICulture = new System.Globalization.CultureInfo("En");
                        break;
                    case 1: // Chienese
                        Infralution.Localization.CultureManager.ApplicationUICulture = new System.Globalization.CultureInfo("zh-Hans");
                        break;
                    case 2: // German
                        Infralution.Localization.CultureManager.ApplicationUICulture = new System.Globalization.CultureInfo("De");
                        break;
                    case 3: // Russian
                        Infralution.Localization.CultureManager.ApplicationUICulture = new System.Globalization.CultureInfo("Ru");
                        break;
                    case 4: // French
                        Infralution.Localization.CultureManager.ApplicationUICulture = new System.Globalization.CultureInfo("Fr");
                        break;
                    case 5: // Spanish
                        Infralution.Localization.CultureManager.ApplicationUICulture = new System.Globalization.CultureInfo("Es");
                        break;
                    case 6: // Korean
                        Infralution.Localization.CultureManager.ApplicationUICulture = new System.Globalization.CultureInfo("Ko");
                        break;
                    default:
                        Infralution.Localization.CultureManager.ApplicationUICulture = new System.Globalization.CultureInfo("En");
                        System.Diagnostics.Debug.WriteLine("### Main ### Main_Win_Load() Language error!");
                        break;
                }

                refresh_main_related_string();
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("### Main ### reset_language() exception!");
            }
        }

        private void newInThisVersionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            mNew_Feature = new New_Feature();
            mNew_Feature.ShowDialog();
        }

        /// <summary>
        /// Disposes the designer components, including both timers, both image lists, the context
        /// menu and the culture manager.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer layout: the device list and its header panel in the left split panel, the app
        /// list in the right, and a menu with File, search and Settings entries. The seven app
        /// items come from resources in order, fixing positions 0 to 6; timer1 is created at 3000
        /// ms but left disabled, while timer_check_update starts enabled at 1000 ms.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Main_Win));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.listView_Device = new System.Windows.Forms.ListView();
            this.imgList_Device = new System.Windows.Forms.ImageList(this.components);
            this.panel_device = new System.Windows.Forms.Panel();
            this.label_Devices = new System.Windows.Forms.Label();
            this.shapeContainer1 = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
            this.lineShape_Devices = new Microsoft.VisualBasic.PowerPacks.LineShape();
            this.listView_Apps = new System.Windows.Forms.ListView();
            this.imageList_Apps = new System.Windows.Forms.ImageList(this.components);
            this.panel_apps = new System.Windows.Forms.Panel();
            this.label_Apps = new System.Windows.Forms.Label();
            this.shapeContainer3 = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
            this.lineShape_Apps = new Microsoft.VisualBasic.PowerPacks.LineShape();
            this.HMExplorer_Menu = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.closeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.searchForDevicesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.settingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.debugEnableToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.loadPatchFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.licenseManagementToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.demoEnableToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.openFileDialog_load_patch = new System.Windows.Forms.OpenFileDialog();
            this.timer_check_update = new System.Windows.Forms.Timer(this.components);
            this._cultureManager = new Infralution.Localization.CultureManager(this.components);
            this.newInThisVersionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panel_device.SuspendLayout();
            this.panel_apps.SuspendLayout();
            this.HMExplorer_Menu.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.listView_Device);
            this.splitContainer1.Panel1.Controls.Add(this.panel_device);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.listView_Apps);
            this.splitContainer1.Panel2.Controls.Add(this.panel_apps);
            // 
            // listView_Device
            // 
            resources.ApplyResources(this.listView_Device, "listView_Device");
            this.listView_Device.AllowDrop = true;
            this.listView_Device.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listView_Device.HideSelection = false;
            this.listView_Device.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("listView_Device.Items")))});
            this.listView_Device.LargeImageList = this.imgList_Device;
            this.listView_Device.Name = "listView_Device";
            this.listView_Device.ShowItemToolTips = true;
            this.listView_Device.UseCompatibleStateImageBehavior = false;
            this.listView_Device.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.listView_Device_ItemDrag);
            this.listView_Device.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.listView_Device_GiveFeedback);
            this.listView_Device.DoubleClick += new System.EventHandler(this.listView_Device_DoubleClick);
            this.listView_Device.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listView_Device_KeyDown);
            this.listView_Device.MouseUp += new System.Windows.Forms.MouseEventHandler(this.listView_Device_MouseUp);
            // 
            // imgList_Device
            // 
            this.imgList_Device.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgList_Device.ImageStream")));
            this.imgList_Device.TransparentColor = System.Drawing.Color.Transparent;
            this.imgList_Device.Images.SetKeyName(0, "icon_search.png");
            // 
            // panel_device
            // 
            this.panel_device.Controls.Add(this.label_Devices);
            this.panel_device.Controls.Add(this.shapeContainer1);
            resources.ApplyResources(this.panel_device, "panel_device");
            this.panel_device.Name = "panel_device";
            // 
            // label_Devices
            // 
            resources.ApplyResources(this.label_Devices, "label_Devices");
            this.label_Devices.ForeColor = System.Drawing.Color.SteelBlue;
            this.label_Devices.Name = "label_Devices";
            // 
            // shapeContainer1
            // 
            resources.ApplyResources(this.shapeContainer1, "shapeContainer1");
            this.shapeContainer1.Name = "shapeContainer1";
            this.shapeContainer1.Shapes.AddRange(new Microsoft.VisualBasic.PowerPacks.Shape[] {
            this.lineShape_Devices});
            this.shapeContainer1.TabStop = false;
            // 
            // lineShape_Devices
            // 
            resources.ApplyResources(this.lineShape_Devices, "lineShape_Devices");
            this.lineShape_Devices.Name = "lineShape_Devices";
            // 
            // listView_Apps
            // 
            resources.ApplyResources(this.listView_Apps, "listView_Apps");
            this.listView_Apps.AllowDrop = true;
            this.listView_Apps.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listView_Apps.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.listView_Apps.HideSelection = false;
            this.listView_Apps.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("listView_Apps.Items"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("listView_Apps.Items1"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("listView_Apps.Items2"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("listView_Apps.Items3"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("listView_Apps.Items4"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("listView_Apps.Items5"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("listView_Apps.Items6")))});
            this.listView_Apps.LargeImageList = this.imageList_Apps;
            this.listView_Apps.MultiSelect = false;
            this.listView_Apps.Name = "listView_Apps";
            this.listView_Apps.ShowItemToolTips = true;
            this.listView_Apps.UseCompatibleStateImageBehavior = false;
            this.listView_Apps.DragDrop += new System.Windows.Forms.DragEventHandler(this.listView_Apps_DragDrop);
            this.listView_Apps.DragEnter += new System.Windows.Forms.DragEventHandler(this.listView_Apps_DragEnter);
            this.listView_Apps.DoubleClick += new System.EventHandler(this.listView_Apps_DoubleClick);
            this.listView_Apps.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listView_Apps_KeyDown);
            // 
            // imageList_Apps
            // 
            this.imageList_Apps.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList_Apps.ImageStream")));
            this.imageList_Apps.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList_Apps.Images.SetKeyName(0, "Terminal.png");
            this.imageList_Apps.Images.SetKeyName(1, "Setting-icon.png");
            this.imageList_Apps.Images.SetKeyName(2, "Update.png");
            this.imageList_Apps.Images.SetKeyName(3, "SeqLog.png");
            this.imageList_Apps.Images.SetKeyName(4, "calibration_icon.png");
            this.imageList_Apps.Images.SetKeyName(5, "Graph.png");
            this.imageList_Apps.Images.SetKeyName(6, "MultiControl.png");
            this.imageList_Apps.Images.SetKeyName(7, "Graph_locked_1.png");
            this.imageList_Apps.Images.SetKeyName(8, "MultiControl_locked_1.png");
            this.imageList_Apps.Images.SetKeyName(9, "Calibration_Locked.png");
            // 
            // panel_apps
            // 
            this.panel_apps.Controls.Add(this.label_Apps);
            this.panel_apps.Controls.Add(this.shapeContainer3);
            resources.ApplyResources(this.panel_apps, "panel_apps");
            this.panel_apps.Name = "panel_apps";
            // 
            // label_Apps
            // 
            resources.ApplyResources(this.label_Apps, "label_Apps");
            this.label_Apps.ForeColor = System.Drawing.Color.SteelBlue;
            this.label_Apps.Name = "label_Apps";
            // 
            // shapeContainer3
            // 
            resources.ApplyResources(this.shapeContainer3, "shapeContainer3");
            this.shapeContainer3.Name = "shapeContainer3";
            this.shapeContainer3.Shapes.AddRange(new Microsoft.VisualBasic.PowerPacks.Shape[] {
            this.lineShape_Apps});
            this.shapeContainer3.TabStop = false;
            // 
            // lineShape_Apps
            // 
            resources.ApplyResources(this.lineShape_Apps, "lineShape_Apps");
            this.lineShape_Apps.Name = "lineShape_Apps";
            // 
            // HMExplorer_Menu
            // 
            this.HMExplorer_Menu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.searchForDevicesToolStripMenuItem,
            this.settingToolStripMenuItem});
            resources.ApplyResources(this.HMExplorer_Menu, "HMExplorer_Menu");
            this.HMExplorer_Menu.Name = "HMExplorer_Menu";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.closeToolStripMenuItem});
            resources.ApplyResources(this.fileToolStripMenuItem, "fileToolStripMenuItem");
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            // 
            // closeToolStripMenuItem
            // 
            this.closeToolStripMenuItem.Name = "closeToolStripMenuItem";
            resources.ApplyResources(this.closeToolStripMenuItem, "closeToolStripMenuItem");
            this.closeToolStripMenuItem.Click += new System.EventHandler(this.closeToolStripMenuItem_Click);
            // 
            // searchForDevicesToolStripMenuItem
            // 
            resources.ApplyResources(this.searchForDevicesToolStripMenuItem, "searchForDevicesToolStripMenuItem");
            this.searchForDevicesToolStripMenuItem.Name = "searchForDevicesToolStripMenuItem";
            this.searchForDevicesToolStripMenuItem.Click += new System.EventHandler(this.searchForDevicesToolStripMenuItem_Click);
            // 
            // settingToolStripMenuItem
            // 
            this.settingToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpToolStripMenuItem,
            this.aboutToolStripMenuItem,
            this.debugEnableToolStripMenuItem1,
            this.loadPatchFileToolStripMenuItem,
            this.licenseManagementToolStripMenuItem,
            this.demoEnableToolStripMenuItem,
            this.newInThisVersionToolStripMenuItem});
            resources.ApplyResources(this.settingToolStripMenuItem, "settingToolStripMenuItem");
            this.settingToolStripMenuItem.Name = "settingToolStripMenuItem";
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            resources.ApplyResources(this.helpToolStripMenuItem, "helpToolStripMenuItem");
            this.helpToolStripMenuItem.Click += new System.EventHandler(this.helpToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            resources.ApplyResources(this.aboutToolStripMenuItem, "aboutToolStripMenuItem");
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // debugEnableToolStripMenuItem1
            // 
            this.debugEnableToolStripMenuItem1.Name = "debugEnableToolStripMenuItem1";
            resources.ApplyResources(this.debugEnableToolStripMenuItem1, "debugEnableToolStripMenuItem1");
            this.debugEnableToolStripMenuItem1.Click += new System.EventHandler(this.debugEnableToolStripMenuItem1_Click);
            // 
            // loadPatchFileToolStripMenuItem
            // 
            this.loadPatchFileToolStripMenuItem.Name = "loadPatchFileToolStripMenuItem";
            resources.ApplyResources(this.loadPatchFileToolStripMenuItem, "loadPatchFileToolStripMenuItem");
            this.loadPatchFileToolStripMenuItem.Click += new System.EventHandler(this.loadPatchFileToolStripMenuItem_Click);
            // 
            // licenseManagementToolStripMenuItem
            // 
            this.licenseManagementToolStripMenuItem.Name = "licenseManagementToolStripMenuItem";
            resources.ApplyResources(this.licenseManagementToolStripMenuItem, "licenseManagementToolStripMenuItem");
            this.licenseManagementToolStripMenuItem.Click += new System.EventHandler(this.licenseManagementToolStripMenuItem_Click);
            // 
            // demoEnableToolStripMenuItem
            // 
            this.demoEnableToolStripMenuItem.Name = "demoEnableToolStripMenuItem";
            resources.ApplyResources(this.demoEnableToolStripMenuItem, "demoEnableToolStripMenuItem");
            this.demoEnableToolStripMenuItem.Click += new System.EventHandler(this.demoEnableToolStripMenuItem_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
            this.contextMenuStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip1_ItemClicked);
            // 
            // openFileDialog1
            // 
            resources.ApplyResources(this.openFileDialog1, "openFileDialog1");
            // 
            // timer1
            // 
            this.timer1.Interval = 3000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // openFileDialog_load_patch
            // 
            resources.ApplyResources(this.openFileDialog_load_patch, "openFileDialog_load_patch");
            // 
            // timer_check_update
            // 
            this.timer_check_update.Enabled = true;
            this.timer_check_update.Interval = 1000;
            this.timer_check_update.Tick += new System.EventHandler(this.timer_check_update_Tick);
            // 
            // _cultureManager
            // 
            this._cultureManager.ManagedControl = this;
            this._cultureManager.UICultureChanged += new Infralution.Localization.CultureManager.CultureChangedHandler(this._cultureManager_UICultureChanged);
            // 
            // newInThisVersionToolStripMenuItem
            // 
            this.newInThisVersionToolStripMenuItem.Name = "newInThisVersionToolStripMenuItem";
            resources.ApplyResources(this.newInThisVersionToolStripMenuItem, "newInThisVersionToolStripMenuItem");
            this.newInThisVersionToolStripMenuItem.Click += new System.EventHandler(this.newInThisVersionToolStripMenuItem_Click);
            // 
            // Main_Win
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.HMExplorer_Menu);
            this.Name = "Main_Win";
            this.Load += new System.EventHandler(this.Main_Win_Load);
            this.SizeChanged += new System.EventHandler(this.Main_Win_SizeChanged);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.panel_device.ResumeLayout(false);
            this.panel_device.PerformLayout();
            this.panel_apps.ResumeLayout(false);
            this.panel_apps.PerformLayout();
            this.HMExplorer_Menu.ResumeLayout(false);
            this.HMExplorer_Menu.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
