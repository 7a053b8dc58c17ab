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
    /// <summary>What the Terminal, Settings and Sequence_Log tests share: opening an app as Main_Win does,
    /// calling private handlers, answering the dialogs a handler shows, reading the device through the program.</summary>
    static class St
    {
        const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;
        public const int Dev = 0;
        public static object Call(object t, string name, params object[] args) => t.GetType().GetMethod(name, Any).Invoke(t, args);
        public static void Click(object t, string handler) => Ui.Run(() => Call(t, handler, null, EventArgs.Empty));
        public static void Enter(object t, string handler) => Ui.Run(() => Call(t, handler, null, new KeyEventArgs(Keys.Return)));
        public static T F<T>(object t, string name) => (T)t.GetType().GetField(name, Any).GetValue(t);
        public static void Text(object t, string control, string text) => Ui.Run(() => F<Control>(t, control).Text = text);
        public static string Text(object t, string control) => Ui.Run(() => F<Control>(t, control).Text);

        /// <summary>Opens app `app` (0 Terminal, 1 Settings, 3 Sequence_Log) for a listed device the way the
        /// user does: double-click on the app, then the device's item in Main_Win's menu.</summary>
        public static T Open<T>(ProgramFixture p, int app, string field, int device = Dev) where T : Form
        {
            Answer(() =>
            {
                var apps = F<ListView>(p.MainWin, "listView_Apps");
                foreach (ListViewItem item in apps.Items) item.Selected = item.Index == app;
                Call(p.MainWin, "listView_Apps_DoubleClick", null, EventArgs.Empty);
                var menu = F<ContextMenuStrip>(p.MainWin, "contextMenuStrip1");
                menu.Hide();
                Call(p.MainWin, "contextMenuStrip1_ItemClicked", menu, new ToolStripItemClickedEventArgs(menu.Items.Cast<ToolStripItem>().First(i => (int)i.Tag == device)));
            });
            return Ui.Run(() => F<T>(p.MainWin, field));
        }

        /// <summary>Runs a on the UI thread while the dialogs it shows are answered: message boxes and MessageOkCancal
        /// Yes (or No), Seq_File_Error OK, file dialogs with `file`. Returns their texts.</summary>
        public static List<string> Answer(Action a, bool yes = true, string file = null)
        {
            var texts = new List<string>();
            bool done = false;
            var watcher = new Thread(() =>
            {
                for (; !done; Thread.Sleep(100))
                    Ui.Run(() =>
                    {
                        foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                            if (f.GetType().Name == "MessageBoxForm" || f is MessageOkCancal || f is Seq_File_Error)
                            {
                                texts.Add(f is Seq_File_Error ? F<RichTextBox>(f, "richTextBox_error").Text : f is MessageOkCancal ? "MessageOkCancal" : F<string>(f, "msgbox_text"));
                                f.DialogResult = yes ? DialogResult.Yes : DialogResult.No;
                            }
                            else if (f.GetType().Name == "DialogForm" && file != null)   // Mono's file dialog: type the name, press Open/Save
                            {
                                var dialog = F<FileDialog>(f, "owner");
                                ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Any).GetValue(dialog)).Text = file;
                                ((Button)typeof(FileDialog).GetField("openSaveButton", Any).GetValue(dialog)).PerformClick();
                            }
                    });
            });
            watcher.Start();
            try { Ui.Run(a); } finally { done = true; watcher.Join(); }
            return texts;
        }

        // The device read and written through the program's own ModBus calls, opened for it if no app holds it.
        static T OnDevice<T>(Func<T> f, int dev = Dev) => Ui.Run(() =>
        {
            bool was_open = GlobalVar.mDeviceInfo.getIsOpen(dev);
            if (!was_open) GlobalVar.mDeviceInfo.openDevice(dev);
            try { return f(); } finally { if (!was_open) GlobalVar.mDeviceInfo.closeDevice(dev); }
        });
        static byte[] Read(byte fc, int address, int dev = Dev) => OnDevice(() =>
        {
            var cmd = new byte[8];
            GlobalVar.mDeviceInfo.createMOBUSCommand(0, fc, (ushort)address, 1, cmd);
            return GlobalVar.mDeviceInfo.sendMOBUSCommand(dev, cmd);
        }, dev);
        public static ushort Reg(int address) { var r = Read(3, address); return (ushort)(r[3] << 8 | r[4]); }
        public static bool Coil(int address, int dev = Dev) => Read(1, address, dev)[3] != 0;
        public static void SetReg(int address, ushort value) => OnDevice(() => GlobalVar.write_single_register(Dev, value, (ushort)address));
        public static void SetCoil(int address, bool on, int dev = Dev) => OnDevice(() =>
        {
            GlobalVar.write_single_coil(dev, (ushort)(on ? 0xFF00 : 0), (ushort)address);
            GlobalVar.mDeviceInfo.read_device_status_preset_actual(dev);   // the program's status follows
            return true;
        }, dev);
        /// <summary>A set value as the device holds it: 0xCCCC = 100 % of nominal.</summary>
        public static ushort Raw(double value, double nominal) => (ushort)Math.Round(value / nominal * 52428);
        public static void Close(Form f) => Answer(() => f.Close(), yes: true);
    }

    [Collection("program")]
    public class TerminalSettingsTests
    {
        readonly ProgramFixture program;
        public TerminalSettingsTests(ProgramFixture program) { this.program = program; }

        Terminal OpenTerminal(bool remote = true)
        {
            var t = St.Open<Terminal>(program, 0, "mTerminal");
            Ui.WaitFor(() => !St.F<bool>(t, "timer1_first_tick"), 15000);
            if (St.F<bool>(t, "terminal_remote_on") != remote)
            {
                St.Click(t, "button_remote_Click");
                Ui.WaitFor(() => St.F<bool>(t, "terminal_remote_on") == remote);
            }
            return t;
        }

        void WithTerminal(Action<Terminal> job, bool remote = true) { var t = OpenTerminal(remote); try { job(t); } finally { St.Close(t); } }

        // ---- Terminal jobs ----

        [Fact]
        public void Terminal_presets_typed_into_the_spinners_land_on_the_device()
        {
            WithTerminal(t =>
            {
                St.Text(t, "numericUpDown_preset_voltage", "12.5");
                St.Text(t, "numericUpDown_preset_current", "33");
                St.Text(t, "numericUpDown_preset_power", "1234");
                Assert.Equal(St.Raw(12.5, 40), St.Reg(500));
                Assert.Equal(St.Raw(33, 120), St.Reg(501));
                Assert.Equal(St.Raw(1234, 5000), St.Reg(502));

                St.Click(t, "button_Rmode_onoff_Click");   // U/I/R mode, then the R preset
                Ui.WaitFor(() => St.F<bool>(t, "terminal_op_mode"));
                St.Text(t, "numericUpDown_preset_resistance", "2.5");
                Assert.Equal(St.Raw(2.5, 10), St.Reg(503));
                St.Click(t, "button_Rmode_onoff_Click");
                Assert.False(St.Coil(409));
            });
        }

        [Fact]
        public void Terminal_protection_boxes_send_on_Enter_and_Leave_shows_the_device_value_again()
        {
            WithTerminal(t =>
            {
                St.Text(t, "textBox_OVP", "30"); St.Enter(t, "textBox_OVP_KeyDown");
                St.Text(t, "textBox_OCP", "100"); St.Enter(t, "textBox_OCP_KeyDown");
                St.Text(t, "textBox_OPP", "4000"); St.Enter(t, "textBox_OPP_KeyDown");
                Assert.Equal(St.Raw(30, 40), St.Reg(550));
                Assert.Equal(St.Raw(100, 120), St.Reg(553));
                Assert.Equal(St.Raw(4000, 5000), St.Reg(556));

                St.Text(t, "textBox_OVP", "12"); St.Click(t, "textBox_OVP_Leave");   // not sent
                Assert.Equal(St.Raw(30, 40), St.Reg(550));
                Ui.WaitFor(() => { St.Click(t, "textBox_OVP_Leave"); return St.Text(t, "textBox_OVP") == "30.00"; });
            });
        }

        [Fact]
        public void Terminal_remote_button_switches_remote_and_the_panel_follows()
        {
            WithTerminal(t =>
            {
                St.Click(t, "button_remote_Click");
                Assert.True(St.Coil(402));
                Ui.WaitFor(() => St.Text(t, "button_remote") == GlobalVar.language_terminal_remote_off && St.F<Button>(t, "button_OnOff").Enabled);
                St.Click(t, "button_remote_Click");
                Assert.False(St.Coil(402));
                Ui.WaitFor(() => St.Text(t, "button_remote") == GlobalVar.language_terminal_remote_on && !St.F<Button>(t, "button_OnOff").Enabled);
            }, remote: false);
        }

        [Fact]
        public void Terminal_output_button_switches_the_output_and_the_actual_values_show_live()
        {
            WithTerminal(t =>
            {
                St.SetCoil(405, false);
                St.Text(t, "numericUpDown_preset_current", "110");
                St.Text(t, "numericUpDown_preset_power", "5000");
                St.Text(t, "numericUpDown_preset_voltage", "5.5");
                St.Click(t, "button_OnOff_Click");
                Assert.True(St.Coil(405));
                // 5.5 V on the 1 ohm load: 5.5 A, 30 W, constant voltage
                Ui.WaitFor(() => St.Text(t, "labActualVoltage") == "5.50" && St.Text(t, "labActualCurrent") == "5.5"
                              && St.Text(t, "labActualPower") == "30" && St.Text(t, "label_Mode") == "CV");
                St.Click(t, "button_OnOff_Click");
                Assert.False(St.Coil(405));
                Ui.WaitFor(() => St.Text(t, "labActualVoltage") == "0.00" && St.Text(t, "button_OnOff") == GlobalVar.language_general_on);
            });
        }

        [Fact]
        public void Terminal_acknowledges_an_alarm_with_the_output_button()
        {
            WithTerminal(t =>
            {
                St.SetCoil(405, false);
                St.Text(t, "textBox_OVP", "5"); St.Enter(t, "textBox_OVP_KeyDown");
                St.Text(t, "numericUpDown_preset_current", "100");
                St.Text(t, "numericUpDown_preset_voltage", "8");
                St.Click(t, "button_OnOff_Click");   // 8 V over the 5 V OVP: the device trips
                Ui.WaitFor(() => St.Text(t, "button_OnOff") == GlobalVar.language_terminal_ack_alarm && St.Text(t, "label_Error") == "OVP");
                St.Click(t, "button_OnOff_Click");
                Assert.Equal(0, St.Reg(505));   // alarm gone
                Ui.WaitFor(() => St.Text(t, "button_OnOff") == GlobalVar.language_general_on && St.Text(t, "label_Error") != "OVP");
                Assert.False(St.Coil(405));
                St.Text(t, "textBox_OVP", "44"); St.Enter(t, "textBox_OVP_KeyDown");
            });
        }

        [Fact]
        public void Terminal_sends_typed_SCPI_commands_and_shows_the_replies()
        {
            WithTerminal(t =>
            {
                Ui.Run(() => St.F<TabControl>(t, "Tab_USB").SelectedIndex = 0);   // SCPI
                St.Text(t, "textBox_Cmd", "*IDN?");
                St.Click(t, "button_send_Click");
                Assert.Contains("[RX] -  Stand-in, PSI 9040 3U, 1000000001", St.Text(t, "richTextBox_ASCII"));
                St.Text(t, "textBox_Cmd", "VOLT 6.5");
                St.Enter(t, "textBox_Cmd_KeyDown");
                Assert.Equal(St.Raw(6.5, 40), St.Reg(500));
            });
        }

        [Fact]
        public void Terminal_sends_typed_and_listed_ModBus_frames_and_shows_the_replies()
        {
            WithTerminal(t =>
            {
                Ui.Run(() => St.F<TabControl>(t, "Tab_USB").SelectedIndex = 1);   // ModBus
                var frame = new byte[8];
                Ui.Run(() => GlobalVar.mDeviceInfo.createMOBUSCommand(0, 6, 501, 0x1234, frame));
                St.Text(t, "textBox_Cmd", BitConverter.ToString(frame).Replace("-", " "));
                St.Click(t, "button_send_Click");
                Assert.Equal(0x1234, St.Reg(501));

                Ui.Run(() => St.F<ListBox>(t, "listBox_ModBus").SelectedIndex = 0);   // Read device class
                St.Click(t, "listBox_ModBus_Click");
                St.Click(t, "listBox_ModBus_DoubleClick");
                Assert.Equal(GlobalVar.GET_DEVICE_CLASS.ToUpper(), St.Text(t, "textBox_Cmd"));
                Assert.Contains("[RX] -  00 03 02 00 42", St.Text(t, "richTextBox_Hex"));   // class 66
            });
        }

        [Fact]
        public void Terminal_runs_the_user_script_file_on_the_device()
        {
            string script = Path.Combine(program.DataDir, "script.txt");
            File.WriteAllText(script, "SYST:LOCK ON\nVOLT 7\nCURR 3\nOUTP ON\n");
            WithTerminal(t =>
            {
                St.Answer(() => St.Call(t, "button_user_file_open_Click", null, EventArgs.Empty), file: script);
                Assert.Equal("4", St.Text(t, "label_user_file_total_value"));
                Assert.Equal(script, new INIHelper(Path.Combine(program.DataDir, "device_info", "cmd.ini")).Read("TERMINAL", "USER_FILE_PATH"));
                St.Click(t, "pictureBox_user_file_start_Click");
                Ui.WaitFor(() => GlobalVar.mDeviceInfo.getScriptStartStopState(St.Dev) == 0 && St.Text(t, "label_user_file_current_value") == "4");
                Assert.Equal(St.Raw(7, 40), St.Reg(500));
                Assert.Equal(St.Raw(3, 120), St.Reg(501));
                Assert.True(St.Coil(405));
                St.Click(t, "button_OnOff_Click");
            });
        }

        [Fact]
        public void Terminal_log_is_saved_to_a_file_and_cleared_from_its_menu()
        {
            string log = Path.Combine(program.DataDir, "terminal_log_" + Guid.NewGuid().ToString("N") + ".csv");
            WithTerminal(t =>
            {
                Ui.Run(() => St.F<TabControl>(t, "Tab_USB").SelectedIndex = 0);
                St.Text(t, "textBox_Cmd", "*IDN?");
                St.Click(t, "button_send_Click");
                var menu = Ui.Run(() => St.F<ContextMenuStrip>(t, "contextMenuStrip1"));
                St.Answer(() => St.Call(t, "contextMenuStrip1_ItemClicked", menu, new ToolStripItemClickedEventArgs(menu.Items[1])), file: log);
                string saved = File.ReadAllText(log);
                Assert.Contains("[TX] -  *IDN?", saved);
                Assert.Contains("[RX] -  Stand-in", saved);
                Ui.Run(() => St.Call(t, "contextMenuStrip1_ItemClicked", menu, new ToolStripItemClickedEventArgs(menu.Items[0])));
                Assert.Equal("", St.Text(t, "richTextBox_ASCII") + St.Text(t, "richTextBox_Hex"));
            });
        }
        // ---- Settings jobs ----

        Settings OpenSettings()
        {
            St.SetCoil(402, false);   // not in remote before: the dialog takes remote and gives it back
            var s = St.Open<Settings>(program, 1, "mSettings");
            Assert.True(St.Coil(402));
            return s;
        }

        void WithSettings(Action<Settings> job)
        {
            var s = OpenSettings();
            try { job(s); } finally { if (!s.IsDisposed) St.Answer(() => St.Call(s, "button_Cancel_Click", null, EventArgs.Empty)); }
        }

        [Fact]
        public void Settings_reads_the_settings_from_the_device_and_shows_them()
        {
            St.SetReg(550, St.Raw(42, 40));
            St.SetReg(9002, St.Raw(110, 120));
            St.SetReg(10573, 7);
            WithSettings(s =>
            {
                Assert.Equal("42.00", St.Text(s, "textBox_OVP"));
                Assert.Equal("110.0", St.Text(s, "textBox_Imax"));
                Assert.Equal("7", St.Text(s, "TextBox_connect_tmeout"));
                Assert.Equal(program.Port.ToString(), St.Text(s, "txtPort"));
                Assert.Equal(GlobalVar.mDeviceInfo.getUserText(St.Dev), St.Text(s, "txtUserText"));
            });
        }

        [Fact]
        public void Settings_Save_writes_what_was_changed_and_releases_remote()
        {
            WithSettings(s =>
            {
                St.Text(s, "textBox_OVP", "30"); St.Click(s, "textBox_OVP_Leave");
                St.Text(s, "textBox_Umax", "39"); St.Enter(s, "textBox_Umax_KeyDown");
                St.Text(s, "txtUserText", "bench 7");
                St.SetReg(553, St.Raw(77, 120));   // changed on the device meanwhile: not in the dialog, so not written back
                St.Answer(() => St.Call(s, "button_Save_Click", null, EventArgs.Empty));
                Assert.True(s.IsDisposed);
                Assert.Equal(St.Raw(30, 40), St.Reg(550));
                Assert.Equal(St.Raw(39, 40), St.Reg(9000));
                Assert.Equal(St.Raw(77, 120), St.Reg(553));
                Assert.Equal(('b' << 8) | 'e', St.Reg(171));
                Assert.False(St.Coil(402));
                St.SetReg(9000, 0xCCCC);
            });
        }

        [Fact]
        public void Settings_reset_limits_puts_the_default_limits_in_and_Save_writes_them()
        {
            St.SetReg(9000, St.Raw(35, 40));
            St.SetReg(9002, St.Raw(100, 120));
            WithSettings(s =>
            {
                St.Click(s, "button_reset_limit_Click");
                Assert.Equal("40.80", St.Text(s, "textBox_Umax"));   // 102 % of nominal, minimums 0
                Assert.Equal("0.00", St.Text(s, "textBox_Umin"));
                St.Answer(() => St.Call(s, "button_Save_Click", null, EventArgs.Empty));
                Assert.Equal(St.Raw(40.8, 40), St.Reg(9000));
                Assert.Equal(St.Raw(122.4, 120), St.Reg(9002));
                St.SetReg(9000, 0xCCCC); St.SetReg(9002, 0xCCCC);   // the device's limits back to nominal for the other tests
            });
        }

        [Fact]
        public void Settings_reset_to_default_asks_and_then_puts_the_default_values_in()
        {
            WithSettings(s =>
            {
                St.Text(s, "textBox_Umax", "30");
                Assert.Contains("MessageOkCancal", St.Answer(() => St.Call(s, "button_reset_default_Click", null, EventArgs.Empty), yes: false));
                Assert.Equal("30", St.Text(s, "textBox_Umax"));
                St.Answer(() => St.Call(s, "button_reset_default_Click", null, EventArgs.Empty), yes: true);
                Assert.Equal("40.80", St.Text(s, "textBox_Umax"));
            });
        }

        /// <summary>On a device with master/slave advanced (class 73) set up as master in Settings and saved, Settings
        /// shows the master's init state; Init starts the init (coil 654), Settings_Master_Init waits for the device
        /// to report it done (it does only as a master), and the state and the system found are shown.</summary>
        [Fact]
        public void Settings_master_init_on_a_master_starts_the_init_and_shows_the_system_found()
        {
            program.WithSecondDevice(73, d =>
            {
                var s = St.Open<Settings>(program, 1, "mSettings", d);
                Ui.Run(() => St.F<ComboBox>(s, "comboBox_master_slave_onoff").SelectedIndex = 1);   // master
                St.Answer(() => St.Call(s, "button_Save_Click", null, EventArgs.Empty));
                s = St.Open<Settings>(program, 1, "mSettings", d);
                try
                {
                    Assert.Equal(GlobalVar.language_settings_not_initialized, St.Text(s, "label_master_init_state"));
                    var texts = St.Answer(() => St.Call(s, "button_init_Click", null, EventArgs.Empty));
                    Assert.True(St.Coil(654, d));
                    Assert.Equal(new[] { GlobalVar.language_settings_master_init_ok }, texts);
                    Assert.Equal(GlobalVar.language_settings_init_ok, St.Text(s, "label_master_init_state"));
                    Assert.Equal("0", St.Text(s, "label_slave_num"));
                    Assert.Equal("80 V", St.Text(s, "label_nom_voltage"));
                }
                finally { St.Answer(() => St.Call(s, "button_Cancel_Click", null, EventArgs.Empty)); }
            });
        }

        /// <summary>The class-73 stand-in's internal connection timeout is 0: its box is deactivated, and the
        /// dialog still closes on Cancel and on Save (Mono validates every box as the form closes).</summary>
        [Fact]
        public void Settings_with_a_deactivated_timeout_closes_on_Cancel_and_on_Save()
        {
            program.WithSecondDevice(73, d =>
            {
                foreach (string button in new[] { "button_Cancel_Click", "button_Save_Click" })
                {
                    var s = St.Open<Settings>(program, 1, "mSettings", d);
                    Assert.False(Ui.Run(() => St.F<TextBox>(s, "TextBox_connect_tmeout_internal").Enabled));
                    St.Answer(() => St.Call(s, button, null, EventArgs.Empty));
                    Assert.True(s.IsDisposed);
                }
            });
        }

        [Fact]
        public void Settings_Cancel_writes_nothing_and_releases_remote()
        {
            St.SetReg(550, St.Raw(44, 40));
            var s = OpenSettings();
            St.Text(s, "textBox_OVP", "25"); St.Click(s, "textBox_OVP_Leave");
            St.Answer(() => St.Call(s, "button_Cancel_Click", null, EventArgs.Empty));
            Assert.True(s.IsDisposed);
            Assert.Equal(St.Raw(44, 40), St.Reg(550));
            Assert.False(St.Coil(402));
        }

        /// <summary>With units hidden in the Configuration (US format kept), a profile saved in Settings and loaded
        /// back keeps units hidden and the US format.</summary>
        [Fact]
        public void Settings_profile_saved_with_units_hidden_loads_back_with_units_hidden()
        {
            string file = Path.Combine(program.DataDir, "units_hidden.txt");
            void Units(bool on) => MainUi.Answering(() => MainUi.Click(program.MainWin, "searchForDevicesToolStripMenuItem_Click"), f =>
            {
                MainUi.Field<CheckBox>(f, "checkBox_unit_show").Checked = on;
                MainUi.Click(f, "button_config_ok_Click");
            });
            Units(false);
            try
            {
                var s = OpenSettings();
                St.Answer(() => St.Call(s, "button_profile_save_Click", null, EventArgs.Empty), file: file);
                St.Answer(() => St.Call(s, "button_profile_load_Click", null, EventArgs.Empty), file: file);
                Assert.True(s.IsDisposed);
                Assert.True(GlobalVar.config_format_us);
                Assert.False(GlobalVar.config_unit_show);
            }
            finally { Units(true); }
        }

        // ---- the rules the jobs rest on ----

        [Fact]
        public void Terminal_preset_over_the_spinner_maximum_is_refused_and_the_up_arrow_stops_at_it()
        {
            St.SetReg(9000, 0xCCCC);   // Umax = nominal 40 V
            WithTerminal(t =>
            {
                St.Text(t, "numericUpDown_preset_voltage", "20");
                St.Text(t, "numericUpDown_preset_voltage", "50");   // over the maximum (102 % = 40.8 V): not sent
                Assert.Equal(St.Raw(20, 40), St.Reg(500));
                St.Text(t, "numericUpDown_preset_voltage", "40");
                Ui.WaitFor(() => GlobalVar.mDeviceInfo.getPresetVoltage(St.Dev) == 40f);   // the window's status poll
                // the arrow steps the digit under the caret (the tens: +10 V) and stops at the maximum (40.8 V);
                // the limit check tells the user the device's limit is 40 V, the device refuses the write, the field returns
                var texts = St.Answer(() => St.F<NumericUpDown>(t, "numericUpDown_preset_voltage").UpButton());
                Assert.Equal(St.Raw(40, 40), St.Reg(500));
                Assert.Equal(40m, Ui.Run(() => St.F<NumericUpDown>(t, "numericUpDown_preset_voltage").Value));
                Assert.Contains(texts, m => m.Contains(GlobalVar.language_general_error_greater_limit_max) && m.Contains("= 40 V"));
            });
        }

        [Fact]
        public void Settings_refuses_protection_over_110_percent_of_nominal()
        {
            St.SetReg(550, St.Raw(44, 40));
            St.SetReg(553, St.Raw(132, 120));
            WithSettings(s =>
            {
                St.Text(s, "textBox_OVP", "44.5"); St.Click(s, "textBox_OVP_Leave");   // 111 %
                Assert.Equal(System.Drawing.Color.Red, St.F<TextBox>(s, "textBox_OVP").BackColor);
                Assert.NotEmpty(St.Answer(() => St.Call(s, "button_Save_Click", null, EventArgs.Empty)));
                Assert.False(s.IsDisposed);

                St.Text(s, "textBox_OVP", "44"); St.Click(s, "textBox_OVP_Leave");    // 110 % is allowed
                Assert.Equal(System.Drawing.Color.White, St.F<TextBox>(s, "textBox_OVP").BackColor);
                St.Text(s, "textBox_OCP", "133"); St.Click(s, "textBox_OCP_Leave");   // 110.8 %
                Assert.NotEmpty(St.Answer(() => St.Call(s, "button_Save_Click", null, EventArgs.Empty)));
            });
        }

        /// <summary>Closing Settings with a refused input and answering yes to saving: the dialog stays open with the edit,
        /// and nothing is written.</summary>
        [Fact]
        public void Settings_closed_with_a_refused_input_and_saved_stays_open()
        {
            St.SetReg(550, St.Raw(44, 40));
            WithSettings(s =>
            {
                St.Text(s, "textBox_OVP", "44.5"); St.Click(s, "textBox_OVP_Leave");   // 111 %
                var texts = St.Answer(() => s.Close());
                Assert.Contains("MessageOkCancal", texts);
                Assert.False(s.IsDisposed);
                Assert.Equal("44.50", St.Text(s, "textBox_OVP"));
                Assert.Equal(St.Raw(44, 40), St.Reg(550));
            });
        }

        [Fact]
        public void Port_number_check_refuses_502_and_537_in_Settings_and_Configuration()
        {
            WithSettings(s =>
            {
                foreach (string port in new[] { "502", "537" })
                {
                    St.Text(s, "txtPort", port);
                    var texts = St.Answer(() => St.Call(s, "txtPort_Leave", null, EventArgs.Empty));
                    Assert.Contains(GlobalVar.language_settings_port_num_error + "502, 537", texts);
                    Assert.Equal(program.Port.ToString(), St.Text(s, "txtPort"));
                }
                St.Text(s, "txtPort", "40000");
                Assert.Empty(St.Answer(() => St.Call(s, "txtPort_Leave", null, EventArgs.Empty)));
                Assert.Equal("40000", St.Text(s, "txtPort"));
            });

            var c = Ui.Run(() => new Configuration());
            try
            {
                St.Text(c, "textBox_port", "537");
                Assert.Contains(GlobalVar.language_settings_port_num_error + "502, 537", St.Answer(() => St.Call(c, "textBox_port_Leave", null, EventArgs.Empty)));
                Assert.Equal(GlobalVar.NetPort.ToString(), St.Text(c, "textBox_port"));
            }
            finally { Ui.Run(() => c.Dispose()); }
        }
    }
}
