using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Easy_Power;
using Xunit;
using static Easy_Power.Tests.MainUi;

namespace Easy_Power.Tests
{
    /// <summary>
    /// The multi control window, created for the listed stand-in device as Main_Win does behind its licence check.
    /// </summary>
    [Collection("program")]
    public class MultiControlTests
    {
        readonly ProgramFixture program;
        public MultiControlTests(ProgramFixture program) { this.program = program; }

        /// <summary>One-file logging with two checked devices whose buffers hold different line counts.</summary>
        [Fact]
        public void One_file_logging_writes_every_buffered_line_when_the_devices_have_different_counts()
        {
            string log = Path.Combine(program.DataDir, "log_counts_mc.csv");
            File.WriteAllText(log, "");
            program.WithSecondDevice(66, d =>
            {
                var mc = Open();
                try
                {
                    Ui.Run(() =>
                    {
                        GlobalVar.multi_logging_onefile_list[program.Device].Add("first 1");
                        GlobalVar.multi_logging_onefile_list[d].AddRange(new[] { "second 1", "second 2" });
                        SetField(mc, "logging_file_name", log);
                        SetField(mc, "logging_one_file_for_all", true);
                        SetField(mc, "logging_is_running_previous", true);     // the tick where logging stops
                        SetField(mc, "logging_is_running", false);
                        Call(mc, "multi_logging_write_one_file");
                    });
                    Assert.Equal(new[] { "first 1", "second 1", "second 2" }, File.ReadAllLines(log));
                }
                finally { Close(mc); Ui.Run(() => { GlobalVar.multi_logging_onefile_list[program.Device].Clear(); GlobalVar.multi_logging_onefile_list[d].Clear(); }); }
            });
        }

        [Fact]
        public void Config_save_records_the_remote_state_of_each_device()
        {
            string conf = Path.Combine(program.DataDir, "multi_remote_mc.ini");
            File.Delete(conf);
            program.WithSecondDevice(66, d =>
            {
                var mc = Open();
                try
                {
                    Send(5, 402, 0xFF00);       // remote on the selected device only
                    Ui.WaitFor(() => GlobalVar.mDeviceInfo.getRemoteMode(program.Device) && !GlobalVar.mDeviceInfo.getRemoteMode(d));
                    Answering(() => Click(mc, "button_config_save_Click"), DialogResult.Yes, conf);
                    var ini = new INIHelper(conf);
                    Assert.Equal("1", ini.Read("DEVICE0", "REMOTE"));
                    Assert.Equal("0", ini.Read("DEVICE1", "REMOTE"));
                }
                finally { Close(mc); GlobalVar.multi_config_path = ""; }
            });
        }

        /// <summary>The config file is held open by another program while the user saves it and while closing saves it.</summary>
        [Fact]
        public void A_config_save_that_cannot_write_the_file_tells_the_user()
        {
            string conf = Path.Combine(program.DataDir, "multi_held_mc.ini");
            File.WriteAllText(conf, "");
            bool load = GlobalVar.load_config_when_start_multi;
            var mc = Open();
            try
            {
                using (new FileStream(conf, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    string error = Assert.ThrowsAny<IOException>(() => new StreamWriter(conf)).Message;
                    // the file dialog asks whether to replace the file: MainUi's answering lets it ask
                    Assert.Contains(error, MainUi.Answering(() => Click(mc, "button_config_save_Click"), null, DialogResult.Yes, conf));
                    GlobalVar.multi_config_path = conf;
                    GlobalVar.load_config_when_start_multi = true;      // closing saves the config
                    Assert.Contains(error, Answering(() => mc.Close()));
                }
            }
            finally { Close(mc); GlobalVar.multi_config_path = ""; GlobalVar.load_config_when_start_multi = load; }
        }

        [Fact]
        public void A_rejected_MPPT4_user_curve_file_leaves_the_loaded_curve_as_it_was()
        {
            string good = Path.Combine(program.DataDir, "mppt4_good_mc.txt"), bad = Path.Combine(program.DataDir, "mppt4_bad_mc.txt");
            File.WriteAllLines(good, Enumerable.Repeat("10", 100));
            File.WriteAllLines(bad, Enumerable.Range(1, 100).Select(n => n == 50 ? "50" : "20"));   // line 50 over the nominal 40 V
            var mc = Open();
            try
            {
                Assert.Empty(Answering(() => Click(mc, "button_mppt4_load_from_file_Click"), DialogResult.Yes, good));
                Assert.IsType<Seq_File_Error>(Answering(() => Click(mc, "button_mppt4_load_from_file_Click"), DialogResult.Yes, bad).Single());
                Assert.Equal(Enumerable.Repeat(10f, 100), Ui.Run(() => Field<float[]>(mc, "fg_mppt4_voltage")));
                // a save to a file held open elsewhere is reported, and the file loaded stays remembered
                string held = Path.Combine(program.DataDir, "mppt4_held_mc.txt");
                Ui.Run(() => Field<SaveFileDialog>(mc, "saveFileDialog_arbitrary").OverwritePrompt = false);   // its question would block the answering
                using (File.Open(held, FileMode.OpenOrCreate, FileAccess.Read, FileShare.ReadWrite))
                    Assert.Contains(Assert.ThrowsAny<IOException>(() => File.Create(held)).Message, Answering(() => Click(mc, "button_mppt4_save_to_file_Click"), DialogResult.Yes, held));
                Assert.Equal(good, Field<string>(mc, "fg_mppt4_user_curve_voltage_value_file_name"));
            }
            finally { Close(mc); }
        }

        static void SetField(object target, string name, object value) => target.GetType().GetField(name, Any).SetValue(target, value);

        /// <summary>Opens the window, waits for its first timer tick and ticks the listed devices.</summary>
        MultiControl Open()
        {
            // the stand-in as it starts, whatever earlier tests left: local, output and R mode off, no alarm,
            // set values 0 V / 100 % I and P, protections 110 %, limits at the nominal values
            foreach (int coil in new[] { 402, 405, 409 }) Send(5, coil, 0);
            Send(5, 411, 0xFF00);
            foreach (var r in new[] { new[] { 500, 0 }, new[] { 501, 0xCCCC }, new[] { 502, 0xCCCC }, new[] { 550, 57671 }, new[] { 553, 57671 }, new[] { 556, 57671 } })
                Send(6, r[0], r[1]);
            for (int a = 9000; a <= 9009; a++) Send(6, a, (a == 9001 || a == 9003 || a == 9009) ? 0 : 0xCCCC);
            var mc = Ui.Run(() => { var f = new MultiControl(program.Device, false); f.Show(); return f; });
            Ui.WaitFor(() => !Field<bool>(mc, "multi_timer_first_tick"), 10000);
            Ui.Run(() => { foreach (DataGridViewRow row in Field<DataGridView>(mc, "dataGridView_multi").Rows) row.Cells[0].Value = true; });
            return mc;
        }

        /// <summary>Types text into a numeric field and presses Enter.</summary>
        static void Type(NumericUpDown box, string text)
        {
            box.Text = text;
            typeof(UpDownBase).GetMethod("ValidateEditText", Any).Invoke(box, null);
        }

        static void Close(MultiControl mc) => Ui.Run(() => mc.Close());

        /// <summary>
        /// Runs a on the UI thread and answers what it shows, as the user would: each file dialog with the next of
        /// files, each message box with answer; each other modal form is closed. Returns the message box texts and
        /// the forms closed.
        /// </summary>
        static List<object> Answering(Action a, DialogResult answer = DialogResult.Yes, params string[] files) => Answering(a, null, answer, files);

        /// <summary>As above; each other modal form is handed once to onForm (run later on the UI thread) instead of being closed.</summary>
        static List<object> Answering(Action a, Action<Form> onForm, DialogResult answer, params string[] files)
        {
            var shown = new List<object>();
            var names = new Queue<string>(files);
            var handed = new HashSet<Form>();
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
                            if (f.GetType().Name == "MessageBoxForm")
                            {
                                if (!handed.Add(f)) continue;
                                shown.Add(f.GetType().GetField("msgbox_text", Any).GetValue(f));
                                f.BeginInvoke(new Action(() => f.DialogResult = answer));   // on the thread that shows it
                            }
                            else if (f.GetType().Name == "DialogForm")
                            {
                                var d = f.GetType().GetField("owner", Any).GetValue(f);
                                ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Any).GetValue(d)).Text = names.Dequeue();
                                typeof(FileDialog).GetMethod("OnClickOpenSaveButton", Any).Invoke(d, new object[] { null, EventArgs.Empty });
                            }
                            else if (f.Modal && onForm != null)
                            {
                                if (handed.Add(f)) f.BeginInvoke(onForm, f);
                            }
                            else if (f.Modal)
                            {
                                shown.Add(f);
                                f.Close();
                            }
                        }
                    });
                }
            });
            t.Start();
            try { Ui.Run(a); } finally { done = true; t.Join(); }
            return shown;
        }

        // The stand-in's registers and coils, read and set over a connection of the test's own.
        ushort Reg(int address, string ip = "127.0.0.1") { var r = Send(3, address, 1, ip); return (ushort)(r[3] << 8 | r[4]); }
        bool Coil(int address, string ip = "127.0.0.1") => Send(1, address, 1, ip)[3] != 0;

        /// <summary>A float the program wrote as two registers, high word first.</summary>
        float RegFloat(int address)
        {
            ushort hi = Reg(address), lo = Reg(address + 1);
            return BitConverter.ToSingle(new[] { (byte)lo, (byte)(lo >> 8), (byte)hi, (byte)(hi >> 8) }, 0);
        }

        /// <summary>The FG tab of the window and one of its pages, as the user clicks them.</summary>
        static void ShowFg(MultiControl mc, string page)
        {
            var top = Field<TabControl>(mc, "tabControl_multi");
            top.SelectedTab = top.TabPages["tabPage_FG"];
            var fg = Field<TabControl>(mc, "tabControl_FG");
            fg.SelectedTab = fg.TabPages[page];
        }

        /// <summary>Types text into a text box and presses Enter.</summary>
        static void Enter(Form f, string box, string text)
        {
            Field<TextBox>(f, box).Text = text;
            Call(f, box + "_KeyDown", null, new KeyEventArgs(Keys.Return));
        }

        /// <summary>One Modbus RTU frame (read count, or write value) to the stand-in at ip; returns its reply.</summary>
        byte[] Send(byte fc, int address, int value, string ip = "127.0.0.1")
        {
            var f = new byte[] { 0, fc, (byte)(address >> 8), (byte)address, (byte)(value >> 8), (byte)value, 0, 0 };
            int crc = 0xFFFF;
            for (int k = 0; k < 6; k++) { crc ^= f[k]; for (int b = 0; b < 8; b++) crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xA001 : crc >> 1; }
            f[6] = (byte)crc; f[7] = (byte)(crc >> 8);
            using (var c = new TcpClient(ip, program.Port))
            {
                var s = c.GetStream();
                s.Write(f, 0, f.Length);
                var r = new byte[32];
                int n = 0;
                while (n < 5) n += s.Read(r, n, r.Length - n);
                return r;
            }
        }

        [Fact]
        public void Device_list_shows_the_live_values_of_the_device()
        {
            var mc = Open();
            try
            {
                Ui.Run(() => { GlobalVar.write_single_register(program.Device, 52428 * 12 / 40, 500); GlobalVar.send_output_command(program.Device, 0xFF00); });
                var row = Ui.Run(() => Field<DataGridView>(mc, "dataGridView_multi").Rows[0]);
                Assert.Equal("PSI 9040 3U", Ui.Run(() => row.Cells[4].Value));
                Assert.Equal("127.0.0.1", Ui.Run(() => row.Cells[6].Value));
                Ui.WaitFor(() => (row.Cells[10].Value as string ?? "").StartsWith("12.00 V"), 5000);
                Ui.WaitFor(() => (row.Cells[11].Value as string ?? "").StartsWith("12.0 A"), 5000);
            }
            finally { Close(mc); }
        }

        /// <summary>Two stand-ins of one class, found by one search, both listed, checked and driven together.</summary>
        [Fact]
        public void Presets_protection_remote_output_and_R_mode_go_to_every_checked_device()
        {
            program.WithSecondDevice(66, d =>
            {
                var mc = Open();
                try
                {
                    var ips = new[] { "127.0.0.1", "127.0.0.2" };
                    Assert.Equal(ips, Ui.Run(() => Field<DataGridView>(mc, "dataGridView_multi").Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[6].Value).ToArray()));
                    Ui.Run(() => Click(mc, "button_remote_Click"));
                    Assert.All(ips, ip => Assert.True(Coil(402, ip)));
                    Ui.WaitFor(() => Field<bool>(mc, "multi_remote_on"));

                    Ui.Run(() => Type(Field<NumericUpDown>(mc, "numericUpDown_preset_voltage"), "10"));
                    Assert.All(ips, ip => Assert.Equal(52428 / 4, Reg(500, ip)));
                    Ui.Run(() => Enter(mc, "textBox_OVP", "30"));
                    Assert.All(ips, ip => Assert.Equal(52428 * 3 / 4, Reg(550, ip)));

                    Ui.Run(() => Click(mc, "button_OnOff_Click"));
                    Assert.All(ips, ip => Assert.True(Coil(405, ip)));
                    Ui.WaitFor(() => Field<Button>(mc, "button_OnOff").Text == GlobalVar.language_general_off);
                    Ui.Run(() => Click(mc, "button_OnOff_Click"));
                    Assert.All(ips, ip => Assert.False(Coil(405, ip)));

                    Ui.Run(() => Click(mc, "button_Rmode_onoff_Click"));
                    Assert.All(ips, ip => Assert.True(Coil(409, ip)));
                }
                finally { Close(mc); }
            });
        }

        [Fact]
        public void Commands_tab_sends_SCPI_and_ModBus_to_the_checked_devices_and_logs_the_replies()
        {
            var mc = Open();
            try
            {
                var ascii = Field<RichTextBox>(mc, "richTextBox_ASCII");
                var hex = Field<RichTextBox>(mc, "richTextBox_Hex");
                Ui.Run(() =>
                {
                    Field<TabControl>(mc, "Tab_USB").SelectedIndex = 0;
                    Field<TextBox>(mc, "textBox_Cmd").Text = "VOLT 5";
                    Click(mc, "button_send_Click");
                    Field<TextBox>(mc, "textBox_Cmd").Text = "*IDN?";
                    Click(mc, "button_send_Click");
                });
                Assert.Equal(6554, Reg(500));   // 5 V of 40 V
                Assert.Contains("[RX] -  Stand-in, PSI 9040 3U, 1000000001", Ui.Run(() => ascii.Text));

                Ui.Run(() =>
                {
                    Field<TabControl>(mc, "Tab_USB").SelectedIndex = 1;
                    Field<ComboBox>(mc, "comboBox_FunctionCode").SelectedIndex = 3;   // write single register
                    Field<TextBox>(mc, "txtModbusAddress").Text = "501";
                    Field<RichTextBox>(mc, "txtData").Text = "1999";
                    Click(mc, "btnFreeWorkSend_Click");
                });
                Assert.Equal(0x1999, Reg(501));
                Assert.Contains("[RX] -  00 06 01 F5 19 99", Ui.Run(() => hex.Text));
            }
            finally { Close(mc); }
        }

        [Fact]
        public void Sequencing_runs_the_sequence_file_on_the_checked_devices()
        {
            string seq = Path.Combine(program.DataDir, "seq_mc.csv");
            File.WriteAllText(seq, "Step;Comment;U set;I set;P set;Output;h;min;s;ms\n1;;10;5;500;ON;0;0;0;500\n2;;20;6;600;OFF;0;0;0;500\n");
            var mc = Open();
            try
            {
                Answering(() => Click(mc, "button_seq_open_Click"), DialogResult.Yes, seq);
                Assert.True(Field<bool>(mc, "sequence_file_check_result"));
                Answering(() => Click(mc, "button_start_seq_Click"));
                Assert.True(Ui.Run(() => Field<bool>(mc, "sequence_is_running")));
                Assert.Equal(52428 / 4, Reg(500));       // step 1: 10 V, output on
                Assert.True(Coil(405));
                Ui.WaitFor(() => !GlobalVar.mDeviceInfo.device_get_seqlog_structure(program.Device).seq_is_running, 10000);
                Assert.Equal(52428 / 2, Reg(500));       // 20 V
                Assert.Equal(52428 / 20, Reg(501));      // 6 A
                Assert.False(Coil(405));
            }
            finally { Close(mc); }
        }

        [Fact]
        public void Logging_writes_the_checked_devices_values_to_one_file()
        {
            string log = Path.Combine(program.DataDir, "log_mc.csv");
            File.Delete(log);
            var mc = Open();
            try
            {
                Ui.Run(() => { GlobalVar.write_single_register(program.Device, 52428 / 4, 500); GlobalVar.send_output_command(program.Device, 0xFF00); });
                Ui.Run(() => Field<CheckBox>(mc, "checkBox_one_for_all").Checked = true);
                Answering(() => Click(mc, "button_log_new_Click"), DialogResult.Yes, log);
                Assert.True(File.Exists(log));
                Answering(() => Click(mc, "button_start_log_Click"));
                Ui.WaitFor(() => Field<bool>(mc, "logging_is_running"));
                Thread.Sleep(2000);
                Answering(() => Click(mc, "button_start_log_Click"));
                Ui.WaitFor(() => File.ReadAllLines(log).Length > 2);   // written by the window's next tick
                string[] lines = File.ReadAllLines(log);
                Assert.Contains("U set", lines[0]);
                Assert.Contains(lines, l => l.StartsWith("10.00V,") && l.Contains(",1000000001,"));
            }
            finally { Close(mc); }
        }

        [Fact]
        public void Function_generator_sine_is_loaded_started_and_stopped_on_the_checked_devices()
        {
            var mc = Open();
            try
            {
                Ui.Run(() =>
                {
                    ShowFg(mc, "tabPage_sine");
                    Enter(mc, "textBox_sin_offset", "20");
                    Enter(mc, "textBox_sin_amplitude", "5");
                    Enter(mc, "textBox_sin_frequency", "10");
                });
                Answering(() => Click(mc, "button_sin_load_Click"));
                Assert.True(Coil(851));                         // arbitrary generator on U
                Assert.Equal(5f, RegFloat(900));                // sequence 1: start/end amplitude,
                Assert.Equal(10f, RegFloat(904));               // start/end frequency,
                Assert.Equal(20f, RegFloat(910));               // start/end offset
                Answering(() => Click(mc, "pictureBox_sin_start_Click"));
                Assert.True(Coil(850));
                Assert.True(Ui.Run(() => Field<bool>(mc, "fg_is_running")));
                Answering(() => Click(mc, "pictureBox_sin_stop_Click"));
                Assert.False(Coil(850));
            }
            finally { Close(mc); }
        }

        [Fact]
        public void Config_save_writes_the_settings_and_load_puts_them_back_on_form_and_device()
        {
            string conf = Path.Combine(program.DataDir, "multi_mc.ini");
            File.Delete(conf);
            var detail = Field<List<DeviceDetailInfo>>(GlobalVar.mDeviceInfo, "mDeviceDetail")[program.Device];
            var sas = Field<FgSasParameters>(detail, "fg_sas_struct");
            SetField(detail, "fg_sas_struct", Field<FgSasParameters>(new DeviceDetailInfo(), "fg_sas_struct"));   // SAS settings never set
            var mc = Open();
            try
            {
                Ui.Run(() =>
                {
                    GlobalVar.write_single_register(program.Device, 52428 / 4, 500);      // 10 V
                    ShowFg(mc, "tabPage_sine");
                    Enter(mc, "textBox_sin_amplitude", "5");
                });
                Ui.WaitFor(() => GlobalVar.mDeviceInfo.getPresetVoltage(program.Device) == 10f);
                Answering(() => Click(mc, "button_config_save_Click"), DialogResult.Yes, conf);
                string text = File.ReadAllText(conf);
                Assert.Contains("[DEVICE0]\nSERIAL_NUM=1000000001", text.Replace("\r", ""));
                Assert.Contains("PRESET_V=10", text);
                Assert.Contains("Sine_U_Amplitude=5", text);
                Assert.Contains("CONFIG_PATH=" + conf, File.ReadAllText(Path.Combine(program.DataDir, "device_info", "cmd.ini")));

                Ui.Run(() =>
                {
                    GlobalVar.write_single_register(program.Device, 0, 500);
                    Enter(mc, "textBox_sin_amplitude", "7");
                });
                Ui.WaitFor(() => GlobalVar.mDeviceInfo.getPresetVoltage(program.Device) == 0f);
                Assert.Empty(Answering(() => Click(mc, "button_config_load_Click"), DialogResult.Yes, conf));
                Assert.Equal(52428 / 4, Reg(500));
                Assert.Equal("5.00", Ui.Run(() => Field<TextBox>(mc, "textBox_sin_amplitude").Text));
            }
            finally { Close(mc); GlobalVar.multi_config_path = ""; SetField(detail, "fg_sas_struct", sas); }
        }

        [Fact]
        public void PV_table_is_computed_and_shown_in_the_XY_graph_window()
        {
            var mc = Open();
            try
            {
                Ui.Run(() =>
                {
                    ShowFg(mc, "tabPage_pvTable");
                    Enter(mc, "textBox_pvTable_UOC", "30");
                    Enter(mc, "textBox_pvTable_ISC", "10");
                    Enter(mc, "textBox_pvTable_UMPP", "24");
                    Enter(mc, "textBox_pvTable_IMPP", "9");
                });
                var shown = Answering(() => Click(mc, "btn_pvTable_calculate_table_Click"));
                Assert.Equal(new object[] { GlobalVar.language_fg_table_calculate_success }, shown);
                Ui.Run(() => Click(mc, "btn_pvTable_show_Click"));
                var graph = Ui.Run(() => Application.OpenForms.OfType<FrmXYZoomScroll>().Single());
                try
                {
                    var points = Ui.Run(() =>
                    {
                        var series = Field<System.Collections.IList>(graph, "chart_series")[0];
                        return (List<System.Drawing.PointF>)series.GetType().GetField("points", Any).GetValue(series);
                    });
                    Assert.Equal(4096, points.Count);
                    Assert.Equal(10.0, points[0].Y, 1);                          // I(0 V) = Isc
                    Assert.Equal(9.0, points.First(pt => pt.X >= 24).Y, 0);     // I(Umpp) = Impp
                    Assert.Equal(0.0, points.First(pt => pt.X >= 30.5).Y, 1);   // nothing beyond Uoc
                }
                finally { Ui.Run(() => graph.Close()); }
            }
            finally { Close(mc); }
        }

        [Fact]
        public void Battery_log_options_write_the_battery_ini_and_reach_the_test_settings()
        {
            string log = Path.Combine(program.DataDir, "bat_mc.csv");
            var mc = Open();
            try
            {
                Answering(() => Click(mc, "button_bat_static_options_Click"), f =>
                {
                    Click(f, "button_log_new_Click");
                    Field<NumericUpDown>(f, "numericUpDown_sec").Value = 2;
                    Field<NumericUpDown>(f, "numericUpDown_ms").Value = 300;
                    Field<CheckBox>(f, "checkBox_log_attach").Checked = true;
                    Click(f, "button_ok_Click");
                }, DialogResult.Yes, log);
                var ini = new INIHelper(Field<string>(mc, "fg_battery_log_options_ini_file_name"));
                Assert.Equal(log, ini.Read("Battery_Static", "Logging_Path"));
                Assert.Equal("2300", ini.Read("Battery_Static", "Logging_Interval_MS"));
                Assert.Equal("0", ini.Read("Battery_Static", "Logging_File_Overwrite"));
                var bat = Field<object>(mc, "fg_bat_static_discharge_struct");
                Assert.Equal(log, Field<string>(bat, "log_filename"));
                Assert.Equal(2300, Field<int>(bat, "log_interval"));
            }
            finally { Close(mc); }
        }

        [Fact]
        public void Out_of_range_or_unreadable_inputs_are_refused_and_not_sent()
        {
            var mc = Open();
            try
            {
                Ui.Run(() =>
                {
                    GlobalVar.send_remote_command(program.Device, 0xFF00);
                    GlobalVar.write_single_register(program.Device, 52428 / 4, 500);    // 10 V
                });
                Ui.WaitFor(() => Field<bool>(mc, "multi_remote_on") && GlobalVar.mDeviceInfo.getPresetVoltage(program.Device) == 10f);
                var voltage = Field<NumericUpDown>(mc, "numericUpDown_preset_voltage");

                // over the device's U limit (40 V) though within the field's 102 %
                var shown = Answering(() => Type(voltage, "40.5"));
                Assert.Contains(GlobalVar.language_general_error_greater_limit_max, (string)shown.Single());
                Assert.Equal(52428 / 4, Reg(500));
                Assert.Equal("10.00", Ui.Run(() => voltage.Text));

                // OVP that is not a number: the stored value is shown again, nothing sent
                ushort ovp = Reg(550);
                Assert.Empty(Answering(() => Enter(mc, "textBox_OVP", "4x")));
                Assert.Equal(ovp, Reg(550));
                Assert.Equal(GlobalVar.mDeviceInfo.getOVP(program.Device), float.Parse(Ui.Run(() => Field<TextBox>(mc, "textBox_OVP").Text)));

                // sine offset + amplitude over the nominal 40 V: refused, the devices keep the old amplitude
                Answering(() => { Enter(mc, "textBox_sin_offset", "20"); Enter(mc, "textBox_sin_amplitude", "5"); });
                shown = Answering(() => Enter(mc, "textBox_sin_amplitude", "25"));
                Assert.NotEmpty(shown);
                Assert.Equal(5f, GlobalVar.mDeviceInfo.fg_get_sine_parameter_data_struct(program.Device).startAmplitude);
                Assert.Equal("5.00", Ui.Run(() => Field<TextBox>(mc, "textBox_sin_amplitude").Text));
            }
            finally { Close(mc); }
        }

        [Fact]
        public void A_sequence_file_with_errors_is_listed_in_Seq_File_Error_and_not_run()
        {
            string seq = Path.Combine(program.DataDir, "seq_bad_mc.csv");
            File.WriteAllText(seq, "Step;Comment;U set;I set;P set;Output;h;min;s;ms\n1;;10;5;500;ON;0;0;0;500\n2;;50;5;500;MAYBE;0;0;0;500\n");
            var mc = Open();
            try
            {
                var shown = Answering(() => Click(mc, "button_seq_open_Click"), DialogResult.Yes, seq);
                var error = (Seq_File_Error)shown.Single();
                Assert.Equal(seq, error.error_file_name);
                Assert.Equal(2, error.listError.Count);
                Assert.Contains("2: U set (V): ", error.listError[0]);
                Assert.Contains("2: Output/Input: ", error.listError[1]);
                Assert.False(Field<bool>(mc, "sequence_file_check_result"));
                Assert.False(Ui.Run(() => Field<Button>(mc, "button_start_seq").Enabled));

                Ui.Run(() => Call(mc, "start_sequencing"));      // what the start button would do
                Assert.False(GlobalVar.mDeviceInfo.device_get_seqlog_structure(program.Device).seq_is_running);
            }
            finally { Close(mc); }
        }

        [Fact]
        public void A_lost_device_is_unchecked_and_left_out_of_multi_actions_until_reconnected()
        {
            var mc = Open();
            try
            {
                var row = Ui.Run(() => Field<DataGridView>(mc, "dataGridView_multi").Rows[0]);
                bool remote = Coil(402);
                // what the device layer does when the device stops answering: link closed, marked disconnected
                Ui.Run(() => { GlobalVar.mDeviceInfo.closeDevice(program.Device); GlobalVar.mDeviceInfo.setDisconnect(program.Device, true); });
                Ui.WaitFor(() => GlobalVar.language_multi_disconnected.Equals(row.Cells[6].Value));
                Assert.False(Ui.Run(() => Convert.ToBoolean(row.Cells[0].Value)));
                Ui.WaitFor(() => Application.OpenForms.Cast<Form>().Any(f => f.GetType().Name == "MessageBoxForm"));  // told once

                var shown = Answering(() => Click(mc, "button_remote_Click")).Cast<string>().ToList();
                Assert.Equal(2, shown.Count);
                Assert.Contains(shown, t => t.StartsWith(GlobalVar.language_general_detect_disconnect_short) && t.Contains("PSI 9040 3U"));
                Assert.Contains(GlobalVar.language_multi_put_checkmark, shown);
                Assert.Equal(remote, Coil(402));

                // the list's context menu: try to connect
                Ui.Run(() =>
                {
                    SetField(mc, "device_index_right_click", program.Device);
                    SetField(mc, "row_index_right_click", 0);
                    Click(mc, "item_try_connect_Click");
                });
                Assert.False(GlobalVar.mDeviceInfo.getDisconnect(program.Device));
                Assert.Equal("127.0.0.1", Ui.Run(() => row.Cells[6].Value));
            }
            finally { Ui.Run(() => GlobalVar.mDeviceInfo.setDisconnect(program.Device, false)); Close(mc); }
        }

        // ---- logging, XY table file and config load ----

        [Fact]
        public void Logging_is_stopped_by_its_button_while_a_device_alarm_stands()
        {
            string log = Path.Combine(program.DataDir, "log_alarm_mc.csv");
            File.Delete(log);
            var mc = Open();
            try
            {
                Ui.Run(() => { GlobalVar.write_single_register(program.Device, 52428 / 4, 500); GlobalVar.send_output_command(program.Device, 0xFF00); });
                Ui.Run(() => Field<CheckBox>(mc, "checkBox_one_for_all").Checked = true);
                Answering(() => Click(mc, "button_log_new_Click"), DialogResult.Yes, log);
                Answering(() => Click(mc, "button_start_log_Click"));
                Ui.WaitFor(() => Field<bool>(mc, "logging_is_running"));
                Send(6, 550, 52428 / 8);                                    // OVP 5 V under the actual 10 V: the device trips
                Ui.WaitFor(() => GlobalVar.is_device_error(program.Device));
                var shown = Answering(() => Click(mc, "button_start_log_Click"));
                Assert.DoesNotContain(GlobalVar.language_log_quit_by_device_err, shown);
                Assert.False(GlobalVar.mDeviceInfo.device_get_seqlog_structure(program.Device).log_is_running);
            }
            finally { Answering(() => mc.Close()); Send(6, 550, 57671); Send(5, 411, 0xFF00); Send(6, 500, 0); }
        }

        [Fact]
        public void Closing_while_logging_and_answering_No_leaves_the_outputs_on()
        {
            string log = Path.Combine(program.DataDir, "log_close_mc.csv");
            File.Delete(log);
            var mc = Open();
            try
            {
                Ui.Run(() => GlobalVar.send_output_command(program.Device, 0xFF00));
                Ui.Run(() => Field<CheckBox>(mc, "checkBox_one_for_all").Checked = true);
                Answering(() => Click(mc, "button_log_new_Click"), DialogResult.Yes, log);
                Answering(() => Click(mc, "button_start_log_Click"));
                Ui.WaitFor(() => Field<bool>(mc, "logging_is_running"));
                Assert.Equal(new object[] { GlobalVar.language_multi_close_or_not }, Answering(() => mc.Close(), DialogResult.No));
                Assert.False(Ui.Run(() => mc.IsDisposed));
                Assert.True(Coil(405));
            }
            finally { Answering(() => mc.Close()); }
        }

        [Fact]
        public void An_XY_table_file_with_a_value_out_of_range_leaves_the_table_as_it_was()
        {
            string good = Path.Combine(program.DataDir, "xy_good_mc.csv"), bad = Path.Combine(program.DataDir, "xy_bad_mc.csv");
            File.WriteAllLines(good, Enumerable.Repeat("5", 4096));
            File.WriteAllLines(bad, Enumerable.Range(0, 4096).Select(k => k == 3000 ? "1000" : "7"));
            var mc = Open();
            try
            {
                Answering(() => Click(mc, "button_xyTable_load_from_file_Click"), DialogResult.Yes, good);
                Assert.All(Ui.Run(() => Field<float[]>(mc, "fg_xyTable_data_temp")), v => Assert.Equal(5f, v));
                var shown = Answering(() => Click(mc, "button_xyTable_load_from_file_Click"), DialogResult.Yes, bad);
                Assert.Contains("3001: ", ((Seq_File_Error)shown.Single()).listError.Single());
                Assert.All(Ui.Run(() => Field<float[]>(mc, "fg_xyTable_data_temp")), v => Assert.Equal(5f, v));
            }
            finally { Close(mc); }
        }

        /// <summary>A device listed before the config entry's device but in use by another application (connect type 0).</summary>
        [Fact]
        public void Config_load_finds_its_device_behind_a_listed_device_in_use_by_another_application()
        {
            string conf = Path.Combine(program.DataDir, "multi_two_mc.ini");
            File.Delete(conf);
            int type = GlobalVar.mDeviceInfo.getConnectType(program.Device);
            program.WithSecondDevice(66, d =>
            {
                var mc = Open();
                try
                {
                    Ui.Run(() => GlobalVar.write_single_register(d, 52428 / 4, 500));          // 10 V
                    Ui.WaitFor(() => GlobalVar.mDeviceInfo.getPresetVoltage(d) == 10f);
                    Answering(() => Click(mc, "button_config_save_Click"), DialogResult.Yes, conf);
                    Ui.Run(() => GlobalVar.write_single_register(d, 0, 500));
                    Ui.WaitFor(() => GlobalVar.mDeviceInfo.getPresetVoltage(d) == 0f);

                    Ui.Run(() => GlobalVar.mDeviceInfo.setConnectType(program.Device, 0));
                    Answering(() => Click(mc, "button_config_load_Click"), DialogResult.Yes, conf);
                    Assert.Equal(52428 / 4, Reg(500, "127.0.0.2"));
                    Assert.Contains("127.0.0.2", Ui.Run(() => Field<DataGridView>(mc, "dataGridView_multi").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[6].Value as string).ToList()));
                }
                finally { Ui.Run(() => GlobalVar.mDeviceInfo.setConnectType(program.Device, type)); Close(mc); GlobalVar.multi_config_path = ""; }
            });
        }
    }
}
