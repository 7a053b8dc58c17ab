using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Easy_Power;
using Xunit;

namespace Easy_Power.Tests
{
    /// <summary>Drives the main window's own handlers and answers the dialogs they show.</summary>
    static class MainUi
    {
        public const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;
        public static object Call(object target, string name, params object[] args) => target.GetType().GetMethod(name, Any).Invoke(target, args);
        public static void Click(object target, string handler) => Call(target, handler, null, EventArgs.Empty);
        public static T Field<T>(object target, string name) => (T)target.GetType().GetField(name, Any).GetValue(target);

        /// <summary>
        /// Runs a on the UI thread and answers the modal windows it opens: a message box is closed with
        /// answer (its text kept), a file dialog opens the next of files, any other window is handed once to
        /// form (which closes it). Returns the message box texts.
        /// </summary>
        public static List<string> Answering(Action a, Action<Form> form = null, DialogResult answer = DialogResult.OK, params string[] files)
        {
            var texts = new List<string>();
            var names = new Queue<string>(files);
            var seen = new HashSet<Form>();
            bool done = false;
            var t = new Thread(() =>
            {
                while (!done)
                {
                    Thread.Sleep(100);
                    Ui.Run(() =>
                    {
                        foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                        {
                            string type = f.GetType().Name;
                            if (!f.Modal || !seen.Add(f)) continue;
                            if (type == "MessageBoxForm")
                            {
                                texts.Add((string)f.GetType().GetField("msgbox_text", Any).GetValue(f));
                                f.DialogResult = answer;
                            }
                            else if (type == "DialogForm")
                            {
                                var d = f.GetType().GetField("owner", Any).GetValue(f);
                                ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Any).GetValue(d)).Text = names.Dequeue();
                                var open = (Button)typeof(FileDialog).GetField("openSaveButton", Any).GetValue(d);
                                f.BeginInvoke((Action)open.PerformClick);
                            }
                            else if (form != null) f.BeginInvoke((Action)(() => form(f)));
                        }
                    });
                }
            });
            t.Start();
            try { Ui.Run(a); } finally { done = true; t.Join(); }
            return texts;
        }

        public static string Ini(ProgramFixture program, string key) =>
            new INIHelper(Path.Combine(program.DataDir, "device_info", "cmd.ini")).Read("SETUP", key);
    }

    [Collection("program")]
    public class MainWindowTests
    {
        readonly ProgramFixture program;
        public MainWindowTests(ProgramFixture program) { this.program = program; }

        Main_Win Main => program.MainWin;
        ListView Apps => MainUi.Field<ListView>(Main, "listView_Apps");
        ListView Devices => GlobalVar.listView_device_g;

        // App rows 4 Calibration, 5 Function generator, 6 Multi control: (text colour, image) each.
        string AppLocks() => Ui.Run(() => string.Join(" ", new[] { 4, 5, 6 }.Select(i => (Apps.Items[i].ForeColor == System.Drawing.Color.Gray ? "locked" : "open") + Apps.Items[i].ImageIndex)));

        [Fact]
        public void The_listed_device_shows_its_class_icon()
        {
            int image = Ui.Run(() => Devices.Items[1].ImageIndex);
            Assert.NotEqual(0, image);     // 0 is the search icon
            Assert.Equal("device_66.png", GlobalVar.list_device_icon_name[image - 1]);
        }

        [Fact]
        public void Enter_on_the_listed_device_shows_its_details()
        {
            var rows = new Dictionary<string, string>();
            MainUi.Answering(() =>
            {
                Devices.Items[0].Selected = false;
                Devices.Items[1].Selected = true;
                MainUi.Call(Main, "listView_Device_KeyDown", null, new KeyEventArgs(Keys.Return));
            }, f =>
            {
                foreach (ListViewItem row in MainUi.Field<ListView>(f, "listView_info").Items) rows[row.Text] = row.SubItems[1].Text;
                f.Close();
            });
            Assert.Equal("PSI 9040 3U", rows[GlobalVar.language_general_model_name]);
            Assert.Equal("66", rows[GlobalVar.language_general_device_class]);
            Assert.Equal("127.0.0.1", rows["USB / LAN"]);
            Assert.Equal("40" + GlobalVar.language_general_v, rows[GlobalVar.language_general_nominal_voltage]);
            Assert.Equal("5000" + GlobalVar.language_general_w, rows[GlobalVar.language_general_nominal_power]);
        }

        /// <summary>Menu "Search for devices": the settings go to cmd.ini; a new language is applied by the main window.</summary>
        [Fact]
        public void Configuration_writes_cmd_ini_and_the_main_window_applies_the_language()
        {
            void Configure(string language, bool units) => MainUi.Answering(() => MainUi.Click(Main, "searchForDevicesToolStripMenuItem_Click"), f =>
            {
                MainUi.Click(f, "checkBox_" + language + "_Click");
                MainUi.Field<CheckBox>(f, "checkBox_unit_show").Checked = units;
                MainUi.Click(f, "button_config_ok_Click");
            });
            try
            {
                Configure("german", false);
                Assert.Equal("2", MainUi.Ini(program, "LANGUAGE"));
                Assert.Equal("0", MainUi.Ini(program, "UNIT_SHOW"));
                Assert.Equal("127.0.0.1", MainUi.Ini(program, "NET_RANGE_E"));
                Assert.Equal(program.Port.ToString(), MainUi.Ini(program, "NET_PORT"));
                Assert.False(GlobalVar.config_unit_show);
                Assert.Equal("Funktions- generator", Ui.Run(() => Apps.Items[5].Text));
            }
            finally { Configure("english", true); }
            Assert.Equal("0", MainUi.Ini(program, "LANGUAGE"));
            Assert.Equal(GlobalVar.language_general_function_gen, Ui.Run(() => Apps.Items[5].Text));
        }

        /// <summary>Licence management refuses every key: the licence stays in force and the three apps stay locked.</summary>
        [Fact]
        public void Licence_management_refuses_a_key_and_the_apps_stay_locked()
        {
            string key = "ABCDE-FGHIJ-KLMNO-PQRST-UVWXY-Z2345-6789A-BCDEF-GHIJK-LMNOP-QRSTU-VWXYZ-23456-789AB";
            string info = null;
            var texts = MainUi.Answering(() => MainUi.Click(Main, "licenseManagementToolStripMenuItem_Click"), f =>
            {
                MainUi.Field<TextBox>(f, "textBox_license_code").Text = key;
                MainUi.Click(f, "button_activate_Click");     // its message box is answered too
                info = MainUi.Field<TextBox>(f, "textBox_lic_info").Text;
                f.Close();
            });
            Ui.Run(() => MainUi.Field<Form>(Main, "mLicense_Main").Dispose());   // else Mono's finalizer trips over it at exit
            Assert.Equal(new[] { GlobalVar.language_lic_activate_ng_lic }, texts);
            Assert.Equal(GlobalVar.language_lic_activate_ng_lic, info);
            Assert.False(GlobalVar.license_valid);
            Assert.False(File.Exists(Path.Combine(program.DataDir, "license", "license.ini")));
            Assert.Equal("locked9 locked7 locked8", AppLocks());
        }

        /// <summary>Demo mode lists four demo devices and unlocks the locked apps; off empties the list and locks them again.</summary>
        [Fact]
        public void Demo_mode_adds_demo_devices_and_unlocks_the_apps_until_turned_off()
        {
            try
            {
                Ui.Run(() => MainUi.Click(Main, "demoEnableToolStripMenuItem_Click"));
                Assert.True(GlobalVar.boolDemoMode);
                Assert.Equal(new[] { 32, 58, 66, 68 }, Ui.Run(() => Enumerable.Range(0, GlobalVar.mDeviceInfo.DeviceCount()).Select(GlobalVar.mDeviceInfo.getClassID).ToArray()));
                Assert.Equal(5, Ui.Run(() => Devices.Items.Count));
                Assert.StartsWith("PSB 9080 3U\n@Demo1", Ui.Run(() => Devices.Items[1].Text));
                Assert.Equal("open4 open5 open6", AppLocks());

                Ui.Run(() => MainUi.Click(Main, "demoEnableToolStripMenuItem_Click"));
                Assert.False(GlobalVar.boolDemoMode);
                Assert.Equal(0, GlobalVar.mDeviceInfo.DeviceCount());
                Assert.Equal(1, Ui.Run(() => Devices.Items.Count));
                Assert.Equal("locked9 locked7 locked8", AppLocks());
            }
            finally
            {
                if (GlobalVar.boolDemoMode) Ui.Run(() => MainUi.Click(Main, "demoEnableToolStripMenuItem_Click"));
                // the stand-in is found again by a search (double click on the search item)
                MainUi.Answering(() =>
                {
                    Devices.Items[0].Selected = true;
                    MainUi.Click(Main, "listView_Device_DoubleClick");
                    Devices.Items[0].Selected = false;
                });
            }
            Assert.Equal(2, Ui.Run(() => Devices.Items.Count));
        }

        /// <summary>Debug log on: cmd.ini DEBUG_LOG=1 and the device traffic goes to a new log file; off: DEBUG_LOG=0.</summary>
        [Fact]
        public void Debug_log_menu_logs_device_traffic_to_a_file_until_turned_off()
        {
            Ui.Run(() => MainUi.Click(Main, "debugEnableToolStripMenuItem1_Click"));
            try
            {
                Assert.Equal("1", MainUi.Ini(program, "DEBUG_LOG"));
                Ui.Run(() =>
                {
                    GlobalVar.mDeviceInfo.openDevice(program.Device);
                    GlobalVar.mDeviceInfo.sendMOBUSCommand(program.Device, GlobalVar.GET_STATUS);
                    GlobalVar.mDeviceInfo.closeDevice(program.Device);
                });
                Assert.StartsWith(program.DataDir, GlobalVar.debug_log_path);
                Assert.Contains(" TX: " + GlobalVar.GET_STATUS.ToLower(), File.ReadAllText(GlobalVar.debug_log_path));
            }
            finally { Ui.Run(() => MainUi.Click(Main, "debugEnableToolStripMenuItem1_Click")); }
            Assert.Equal("0", MainUi.Ini(program, "DEBUG_LOG"));
            Assert.False(GlobalVar.boolDebugLogEnable);
        }

        /// <summary>Load patch file: the password-protected zip is unpacked into device_info and the device classes reloaded.</summary>
        [Fact]
        public void A_patch_file_adds_a_device_class()
        {
            string ini = Path.Combine(program.DataDir, "device_info", "deviceclass.ini");
            string original = File.ReadAllText(ini);
            string patch = Path.Combine(program.DataDir, "patch.zip");
            using (var zip = new ICSharpCode.SharpZipLib.Zip.ZipOutputStream(File.Create(patch)) { Password = "PRODUCTION_PASSWORD_PLACEHOLDER" })
            {
                zip.PutNextEntry(new ICSharpCode.SharpZipLib.Zip.ZipEntry("deviceclass.ini"));
                var text = System.Text.Encoding.ASCII.GetBytes(original.Replace("[CLASSES]", "[CLASSES]\n41=ELR 5080;1:0:HMI:0;0;0;0;1:1:0:0:1"));
                zip.Write(text, 0, text.Length);
            }
            try
            {
                var texts = MainUi.Answering(() => MainUi.Click(Main, "loadPatchFileToolStripMenuItem_Click"), files: patch);
                Assert.Equal(new[] { GlobalVar.language_main_patch_success }, texts);
                Assert.Equal("41", GlobalVar.ClassId[0]);
                Assert.Equal("ELR 5080", GlobalVar.ClassInfo_Name[0]);
            }
            finally
            {
                File.WriteAllText(ini, original);
                Ui.Run(() => MainUi.Call(Main, "main_refresh_setting_for_device_class_ini"));
            }
        }

        /// <summary>What's new: its "don't show again" box is kept in cmd.ini SHOW_FEATURE_WIN, read at the next start.</summary>
        [Fact]
        public void Whats_new_keeps_its_show_at_start_choice()
        {
            void Show(bool no_show) => MainUi.Answering(() => MainUi.Click(Main, "newInThisVersionToolStripMenuItem_Click"), f =>
            {
                MainUi.Field<CheckBox>(f, "checkBox_no_show").Checked = no_show;
                MainUi.Click(f, "button_ok_Click");
            });
            try
            {
                Show(false);
                Assert.Equal("1", MainUi.Ini(program, "SHOW_FEATURE_WIN"));
                Assert.True(GlobalVar.show_feature_win);
            }
            finally { Show(true); }
            Assert.Equal("0", MainUi.Ini(program, "SHOW_FEATURE_WIN"));
        }

        /// <summary>The presence watch (timer1) pings each LAN device; one that does not answer leaves the list.</summary>
        [Fact]
        public void A_LAN_device_that_stops_answering_is_removed_from_the_list()
        {
            Ui.Run(() =>
            {
                // a device at a documentation address, which never answers a ping
                GlobalVar.mDeviceInfo.addDevice(2, 66, "Stand-in", "PSI 9040 3U", "GONE-0001", "V1", "V1", "V1", "gone", "203.0.113.77", "PSI 9040 3U");
                MainUi.Call(Main, "add_device_to_listview");
            });
            Assert.Equal(3, Ui.Run(() => Devices.Items.Count));
            Ui.WaitFor(() => GlobalVar.mDeviceInfo.DeviceCount() == 1 && Devices.Items.Count == 2, 15000);
            Assert.Equal("127.0.0.1", GlobalVar.mDeviceInfo.getIpAddrSearch(program.Device));
        }

        /// <summary>Rule: the LAN search sweeps the last octet only; the first three come from the range start.</summary>
        [Fact]
        public void The_IP_sweep_varies_only_the_last_octet()
        {
            string start = GlobalVar.search_ip_start, end = GlobalVar.search_ip_end;
            var search = new SearchForDevice();
            try
            {
                GlobalVar.search_ip_start = "127.0.0.2";
                GlobalVar.search_ip_end = "10.1.1.4";
                MainUi.Call(search, "make_ping_ok_list");
                Thread.Sleep(500);     // as findNetwork, for the replies that come in late
            }
            finally { GlobalVar.search_ip_start = start; GlobalVar.search_ip_end = end; }
            Assert.Equal(new[] { "127.0.0.2", "127.0.0.3", "127.0.0.4" }, MainUi.Field<List<string>>(search, "ping_ok_ip_list").OrderBy(s => s));
        }

        /// <summary>Rule: a device whose class deviceclass.ini does not list is shown as unknown and disabled (connect type 0).</summary>
        [Fact]
        public void A_device_of_an_unlisted_class_shows_as_unknown()
        {
            try
            {
                Ui.Run(() =>
                {
                    GlobalVar.mDeviceInfo.addDevice(2, 99, "Stand-in", "X", "UNKNOWN-1", "V1", "V1", "V1", "x", "127.0.0.1", "X");
                    MainUi.Call(Main, "add_device_to_listview");
                });
                Assert.Equal("Unknown device @127.0.0.1", Ui.Run(() => Devices.Items[2].Text));
                Assert.Equal(0, GlobalVar.mDeviceInfo.getConnectType(1));
            }
            finally
            {
                Ui.Run(() => { Devices.Items.RemoveAt(2); GlobalVar.mDeviceInfo.deleteDevice(1); });
            }
        }

        /// <summary>The LAN search's ping step waits for the replies of the whole range, though the first address answers at once.</summary>
        [Fact]
        public void The_IP_sweep_waits_for_every_address_of_the_range()
        {
            string start = GlobalVar.search_ip_start, end = GlobalVar.search_ip_end;
            var search = new SearchForDevice();
            try
            {
                GlobalVar.search_ip_start = "127.0.0.1";
                GlobalVar.search_ip_end = "127.0.0.100";
                MainUi.Call(search, "make_ping_ok_list");
                Thread.Sleep(500);     // as findNetwork, for the replies that come in late
            }
            finally { GlobalVar.search_ip_start = start; GlobalVar.search_ip_end = end; }
            Assert.Contains("127.0.0.100", MainUi.Field<List<string>>(search, "ping_ok_ip_list"));
        }
    }
}
