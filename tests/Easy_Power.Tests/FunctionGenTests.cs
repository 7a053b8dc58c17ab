using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Easy_Power;
using Xunit;
using static Easy_Power.Tests.MainUi;

namespace Easy_Power.Tests
{
    /// <summary>
    /// The function generator, created for the listed stand-in device (class 66) as Main_Win does behind its
    /// licence check. Every step goes through the form's own handlers; the device is read back through the
    /// program's own Modbus path (GlobalVar.create_modbus_read_command + DeviceInfo.sendMOBUSCommand).
    /// </summary>
    [Collection("program")]
    public class FunctionGenTests
    {
        readonly ProgramFixture program;
        public FunctionGenTests(ProgramFixture program) { this.program = program; }

        static string Dir => Path.Combine(Path.GetTempPath(), "fg_tests");

        FunctionGen Open() => Open(program.Device);

        FunctionGen Open(int device)
        {
            Directory.CreateDirectory(Dir);
            var fg = Ui.Run(() => { var f = new FunctionGen(device); f.Show(); return f; });
            Ui.WaitFor(() => !Field<bool>(fg, "timer1_first_tick"), 15000);
            return fg;
        }

        static void Close(FunctionGen fg) => Answering(() => fg.Close());

        static void Tab(FunctionGen fg, string page) => Ui.Run(() => Field<TabControl>(fg, "tabControl1").SelectedTab = Field<TabPage>(fg, page));

        /// <summary>Types text into a box and presses Enter (the box's KeyDown handler); returns the messages shown.</summary>
        static List<string> Enter(FunctionGen fg, string box, string text) =>
            Answering(() => { Field<Control>(fg, box).Text = text; Call(fg, box + "_KeyDown", null, new KeyEventArgs(Keys.Return)); });

        static string Text(FunctionGen fg, string control) => Ui.Run(() => Field<Control>(fg, control).Text);

        /// <summary>Clicks a button through its handler, answering what it shows; returns the texts (message boxes, other modal forms by type).</summary>
        static List<string> Click(FunctionGen fg, string handler, params string[] files) =>
            Answering(() => Call(fg, handler, null, EventArgs.Empty), files);

        /// <summary>
        /// Runs a on the UI thread, answering each message box (OK/Yes), each preset-zero question (No: go on),
        /// each file dialog with the next of files, and closing any other modal form.
        /// </summary>
        static List<string> Answering(Action a, params string[] files)
        {
            var shown = new List<string>();
            var names = new Queue<string>(files);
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
                                shown.Add((string)f.GetType().GetField("msgbox_text", Any).GetValue(f));
                                f.DialogResult = DialogResult.Yes;
                            }
                            else if (f is MessageOkCancal) { shown.Add("MessageOkCancal"); f.DialogResult = DialogResult.No; }
                            else if (f.GetType().Name == "DialogForm")
                            {
                                var d = f.GetType().GetField("owner", Any).GetValue(f);
                                ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Any).GetValue(d)).Text = names.Dequeue();
                                typeof(FileDialog).GetMethod("OnClickOpenSaveButton", Any).Invoke(d, new object[] { null, EventArgs.Empty });
                            }
                            else if (f.Modal) { shown.Add(f.GetType().Name); f.Close(); }
                        }
                    });
                }
            });
            t.Start();
            try { Ui.Run(a); } finally { done = true; t.Join(); }
            return shown;
        }

        // One register or coil of the device, read through the program's own Modbus path.
        byte[] Read(byte fc, ushort address, int device)
        {
            var cmd = new byte[16];
            int n = GlobalVar.create_modbus_read_command(fc, address, 1, cmd);
            return Ui.Run(() => GlobalVar.mDeviceInfo.sendMOBUSCommand(device, cmd.Take(n).ToArray()));
        }
        ushort Reg(ushort address) => Reg(address, program.Device);
        ushort Reg(ushort address, int device) { var r = Read(3, address, device); return (ushort)(r[3] << 8 | r[4]); }
        bool Coil(ushort address) => Read(1, address, program.Device)[3] != 0;

        static string Fresh(string name) { string p = Path.Combine(Dir, name); File.Delete(p); return p; }

        // ---- A: entering and computing a table ----

        [Fact]
        public void Pv_table_is_computed_from_the_entered_points_and_automotive_shows_its_calculation_error()
        {
            var fg = Open();
            try
            {
                Tab(fg, "tabPage_pvTable");
                Enter(fg, "textBox_pvTable_UOC", "36");
                Enter(fg, "textBox_pvTable_ISC", "10");
                Enter(fg, "textBox_pvTable_UMPP", "30");
                Enter(fg, "textBox_pvTable_IMPP", "9");
                Assert.Equal(new[] { GlobalVar.language_fg_table_calculate_success }, Click(fg, "btn_pvTable_calculate_table_Click"));

                // The table holds the current for 4096 voltage steps up to 1.25 x 40 V.
                var table = Field<double[]>(fg, "dTable_pv");
                Func<double, int> at = u => (int)Math.Round(u * 4096 / 50.0);
                Assert.InRange(table[0], 9.95, 10.05);          // Isc at 0 V
                Assert.InRange(table[at(30)], 8.7, 9.3);        // Impp at Umpp
                Assert.Equal(0, table[at(36) + 2]);             // nothing beyond Uoc
                Assert.True(Ui.Run(() => Field<Button>(fg, "button_pvTable_load").Enabled));
                Click(fg, "btn_pvTable_show_Click");             // the graph window of the table
                Ui.Run(() => Application.OpenForms.OfType<FrmXYZoomScroll>().Single().Close());

                Tab(fg, "tabPage_automotive");
                Assert.Equal(new[] { "Automotive calculation error!" }, Click(fg, "button_auto_calculate_Click"));
            }
            finally { Close(fg); }
        }

        [Fact]
        public void Sandia_table_is_read_shown_and_loaded_into_the_device()
        {
            string file = GlobalVar.fg_sandia_calculate_result_csv_file_name = program.DataDir + "\\sandia_result.csv";   // the data folder's copy
            var fg = Open();
            try
            {
                Tab(fg, "tabPage_sandia");
                foreach (var p in new[] { ("uoc", "32"), ("isc", "60"), ("umpp", "24"), ("impp", "50") })
                    Enter(fg, "textBox_sandia_" + p.Item1, p.Item2);
                Assert.Equal(new[] { GlobalVar.language_fg_table_calculate_success }, Click(fg, "btn_sandia_calculate_Click"));
                var values = File.ReadAllText(file).Split(',').Select(v => float.Parse(v, System.Globalization.CultureInfo.InvariantCulture));
                Assert.Equal(values, GlobalVar.dTable_sandia);   // the result file is the table
                Click(fg, "btn_sandia_show_Click");             // the graph window of the table
                Ui.Run(() => Application.OpenForms.OfType<FrmXYZoomScroll>().Single().Close());

                Assert.Equal(new[] { GlobalVar.language_fg_load_data_success }, Click(fg, "btn_sandia_load_Click"));
                Assert.Equal(13107, Reg(2600));                 // Isc 60 A of 120 A = 0.4 x 0x8000
                Assert.Equal(GlobalVar.u16Table_sandia[2000], Reg(2600 + 2000));
                Assert.Equal(41942, Reg(500));                  // preset Uoc, 32 V of 40 V = 0.8 x 0xCCCC
            }
            finally { Close(fg); }
        }

        // ---- B: files ----

        [Fact]
        public void Arbitrary_sequence_is_saved_to_a_file_and_loaded_back_into_the_form_and_driver()
        {
            string file = Fresh("arb.csv");
            var fg = Open();
            try
            {
                Tab(fg, "tabPage_arbitrary");
                Enter(fg, "textBox_arbitrary_startDcOffset", "12");
                Enter(fg, "textBox_arbitrary_endDcOffset", "20");
                Enter(fg, "textBox_arbitrary_startAmplitude", "2");
                Enter(fg, "textBox_arbitrary_endAmplitude", "2");
                Enter(fg, "textBox_arbitrary_time", "2000");
                Click(fg, "button_save_to_file_Click", file);
                var lines = File.ReadAllLines(file);
                Assert.Equal(99, lines.Length);
                Assert.Equal("2;2;0;0;0;12;20;2000000", lines[0]);   // time in us

                Click(fg, "button_clear_Click");
                Assert.Equal("0.00", Text(fg, "textBox_arbitrary_endDcOffset"));
                Assert.Empty(Click(fg, "button_load_from_file_Click", file));
                Assert.Equal("20.00", Text(fg, "textBox_arbitrary_endDcOffset"));
                Assert.Equal("2000.0", Text(fg, "textBox_arbitrary_time"));
                // what "load" will send: the driver level holds the file's values
                var driver = Ui.Run(() => GlobalVar.mDeviceInfo.fg_get_arbitrary_parameter_data_struct(program.Device));
                Assert.Equal(12f, driver[0].startOffset);
                Assert.Equal(20f, driver[0].endOffset);
                Assert.Equal(2000f, driver[0].time);
            }
            finally { Close(fg); }
        }

        /// <summary>An MPPT 4 curve save to a file held open elsewhere is reported, and the file last saved stays remembered.</summary>
        [Fact]
        public void Mppt4_curve_save_that_fails_is_reported_and_keeps_the_last_file()
        {
            string good = Fresh("mppt4_curve.txt"), held = Fresh("mppt4_held.txt");
            var fg = Open();
            try
            {
                Click(fg, "button_mppt4_save_to_file_Click", good);
                Assert.Equal(100, File.ReadAllLines(good).Length);
                Ui.Run(() => Field<SaveFileDialog>(fg, "saveFileDialog_arbitrary").OverwritePrompt = false);   // its question would block the answering
                using (File.Open(held, FileMode.OpenOrCreate, FileAccess.Read, FileShare.ReadWrite))     // opens for writing, but not alone
                {
                    string error = Assert.ThrowsAny<IOException>(() => File.Create(held)).Message;
                    Assert.Contains(error, Click(fg, "button_mppt4_save_to_file_Click", held));
                }
                Assert.Equal(good, Field<string>(fg, "fg_mppt4_user_curve_voltage_value_file_name"));
            }
            finally { Close(fg); }
        }

        // ---- C: sending to the device and reading back ----

        [Fact]
        public void Xy_table_loaded_into_the_device_is_read_back_by_a_new_window()
        {
            string file = Fresh("xy.csv");
            File.WriteAllLines(file, Enumerable.Range(0, 4096).Select(i => (i * 30.0 / 4095).ToString("0.00", System.Globalization.CultureInfo.InvariantCulture)));
            var fg = Open();
            try
            {
                Tab(fg, "tabPage_xyTable");
                Assert.Empty(Click(fg, "button_xyTable_load_from_file_Click", file));
                Assert.Equal(new[] { GlobalVar.language_fg_load_data_success }, Click(fg, "button_xyTable_load_Click"));
            }
            finally { Close(fg); }

            fg = Open();
            try
            {
                Tab(fg, "tabPage_xyTable");
                Assert.Equal(0f, Field<float[]>(fg, "fg_xyTable_ui_data")[4095]);
                Assert.Equal(new[] { GlobalVar.language_fg_download_data_success }, Click(fg, "button_xyTable_get_device_data_Click"));
                var table = Field<float[]>(fg, "fg_xyTable_ui_data");
                Assert.InRange(table[2000], 14.6, 14.7);
                Assert.InRange(table[4095], 29.95, 30.0);
            }
            finally { Close(fg); }
        }

        [Fact]
        public void Xy_table_cell_typed_in_is_taken_without_the_handler_running_again()
        {
            var fg = Open();
            try
            {
                Tab(fg, "tabPage_xyTable");
                Click(fg, "button_xyTable_get_device_data_Click");   // fills the grid
                int calls = 0;
                Ui.Run(() =>
                {
                    var grid = Field<DataGridView>(fg, "dataGridView_xyTable");
                    var handler = (DataGridViewCellEventHandler)Delegate.CreateDelegate(typeof(DataGridViewCellEventHandler), fg, "dataGridView_xyTable_CellValueChanged");
                    grid.CellValueChanged -= handler;   // counted ahead of the form's handler; a loop stops at 5
                    grid.CellValueChanged += (s, e) => { if (++calls > 5) throw new InvalidOperationException(); };
                    grid.CellValueChanged += handler;
                    grid[1, 7].Value = "12";            // the cell's text as Return commits it
                });
                Assert.Equal(1, calls);
                Assert.Equal(12f, Field<float[]>(fg, "fg_xyTable_data_temp")[7]);
            }
            finally { Close(fg); }
        }

        // ---- D: start / stop and the panel ----

        [Fact]
        public void Sine_is_loaded_started_and_stopped_on_the_device()
        {
            var fg = Open();
            try
            {
                Tab(fg, "tabPage_sine");
                Enter(fg, "textBox_sin_offset", "10");
                Enter(fg, "textBox_sin_amplitude", "5");
                Enter(fg, "textBox_sin_frequency", "50");
                Assert.Equal(new[] { GlobalVar.language_fg_load_data_success }, Click(fg, "button_sin_load_Click"));
                Assert.True(Coil(851));                       // U selected: arbitrary U mode

                Click(fg, "pictureBox_sin_start_Click");
                Assert.True(Coil(850));
                Ui.WaitFor(() => Field<bool>(fg, "fg_is_running"), 5000);
                Assert.False(Ui.Run(() => Field<Control>(fg, "textBox_sin_amplitude").Enabled));

                Click(fg, "pictureBox_sin_stop_Click");
                Assert.False(Coil(850));
                Ui.WaitFor(() => !Field<bool>(fg, "fg_is_running"), 5000);
            }
            finally { Close(fg); }
        }

        [Fact]
        public void Panel_switches_remote_and_output_and_sends_preset_and_ovp()
        {
            var fg = Open();
            try
            {
                bool remote = Coil(402);
                Click(fg, "button_remote_Click");
                Assert.Equal(!remote, Coil(402));
                Ui.WaitFor(() => GlobalVar.get_remote_on(program.Device) != remote, 5000);   // the window's status poll
                if (remote) Click(fg, "button_remote_Click");
                Assert.True(Coil(402));
                Ui.WaitFor(() => Field<bool>(fg, "fg_remote_on"), 5000);   // the boxes take input under remote

                Ui.Run(() =>
                {
                    var preset = Field<NumericUpDown>(fg, "numericUpDown_preset_voltage");
                    preset.Text = "12";     // typed, then committed as Enter does
                    typeof(NumericUpDown).GetMethod("ValidateEditText", Any).Invoke(preset, null);
                });
                Assert.Equal(15728, Reg(500));                // 12 V of 40 V = 0.3 x 0xCCCC
                Enter(fg, "textBox_OVP", "30");
                Assert.Equal(39321, Reg(550));                // 30 V = 0.75 x 0xCCCC

                bool output = Coil(405);
                Click(fg, "button_OnOff_Click");
                Assert.Equal(!output, Coil(405));
                Ui.WaitFor(() => GlobalVar.mDeviceInfo.getOutput(program.Device) != output, 5000);
                Click(fg, "button_OnOff_Click");
                Assert.Equal(output, Coil(405));
            }
            finally { Close(fg); }
        }

        // ---- rules the jobs rest on ----

        [Fact]
        public void Entries_outside_the_limits_are_refused_and_the_stored_value_shown_again()
        {
            var fg = Open();
            try
            {
                Tab(fg, "tabPage_sine");
                Enter(fg, "textBox_sin_offset", "10");
                Enter(fg, "textBox_sin_amplitude", "5");
                Assert.Equal(new[] { GlobalVar.language_fg_greaterErr_amp_nom50 }, Enter(fg, "textBox_sin_amplitude", "25"));   // > half of 40 V
                Assert.Equal("5.00", Text(fg, "textBox_sin_amplitude"));
                Assert.Equal(5f, Ui.Run(() => GlobalVar.mDeviceInfo.fg_get_sine_parameter_data_struct(program.Device).startAmplitude));

                Tab(fg, "tabPage_pvTable");
                Enter(fg, "textBox_pvTable_UOC", "36");
                Assert.Equal(new[] { GlobalVar.language_fg_smallerErr_uoc_umpp }, Enter(fg, "textBox_pvTable_UMPP", "37"));
                string isc = Text(fg, "textBox_pvTable_ISC");
                Assert.Equal(new[] { GlobalVar.language_general_value_out_of_range }, Enter(fg, "textBox_pvTable_ISC", "130"));   // > 120 A
                Assert.Equal(isc, Text(fg, "textBox_pvTable_ISC"));

                Tab(fg, "tabPage_arbitrary");
                Assert.Equal(new[] { GlobalVar.language_general_value_out_of_range }, Enter(fg, "textBox_arbitrary_time", "40000000"));   // > 10 h
            }
            finally { Close(fg); }
        }

        [Fact]
        public void Fc_table_holds_the_entered_points()
        {
            var fg = Open();
            try
            {
                Tab(fg, "tabPage_fcTable");
                foreach (var p in new[] { ("UOC", "38"), ("ISC", "50"), ("U2", "30"), ("I2", "10"), ("U3", "20"), ("I3", "40") })
                    Enter(fg, "textBox_fcTable_" + p.Item1, p.Item2);
                Assert.Equal(new[] { GlobalVar.language_fg_table_calculate_success }, Click(fg, "btn_fcTable_calculate_table_Click"));

                // The table holds the voltage for 4096 current steps up to 1.25 x 120 A.
                var table = Field<double[]>(fg, "dTable_fc");
                Func<double, int> at = i => (int)Math.Round(i * 4096 / 150.0);
                Assert.InRange(table[0], 37.9, 38.1);           // Uoc at 0 A
                Assert.InRange(table[at(10)], 29, 31);          // U2 at I2
                Assert.InRange(table[at(40)], 19, 21);          // U3 at I3
                Assert.Equal(0, table[at(50) + 2]);             // nothing beyond Isc
                Assert.Equal(52428, Reg(502));                  // power preset set to 100 %
            }
            finally { Close(fg); }
        }

        [Fact]
        public void A_table_file_with_an_error_is_reported_and_not_loaded()
        {
            string bad = Fresh("xy_bad.csv");
            File.WriteAllLines(bad, Enumerable.Range(0, 4096).Select(i => i == 10 ? "50" : "1"));   // 50 V > 40 V
            string shorter = Fresh("arb_short.csv");
            File.WriteAllLines(shorter, new[] { "2;2;0;0;0;12;20;2000000" });
            var fg = Open();
            try
            {
                Tab(fg, "tabPage_xyTable");
                string name = Field<string>(fg, "fg_xyTable_file_name");
                Assert.Equal(new[] { "Seq_File_Error" }, Click(fg, "button_xyTable_load_from_file_Click", bad));
                Assert.Equal(0f, Field<float[]>(fg, "fg_xyTable_ui_data")[10]);   // the bad row is not taken
                Assert.Equal(name, Field<string>(fg, "fg_xyTable_file_name"));

                Tab(fg, "tabPage_arbitrary");
                Click(fg, "button_clear_Click");
                Assert.Equal(new[] { GlobalVar.language_fg_load_file_err }, Click(fg, "button_load_from_file_Click", shorter));
                Assert.Equal("0.00", Text(fg, "textBox_arbitrary_endDcOffset"));
            }
            finally { Close(fg); }
        }

        // ---- E: the tabs other device classes show (a second stand-in of the class, found by Main_Win) ----

        static bool Shown(FunctionGen fg, string page) => Ui.Run(() => Field<TabControl>(fg, "tabControl1").TabPages.Contains(Field<TabPage>(fg, page)));

        /// <summary>A simple generator (class 41) has the Sequence tab: the step typed in is loaded into the device
        /// (step registers from 900, start/end/cycles 859-861) and read back from it.</summary>
        [Fact]
        public void Sequence_steps_are_loaded_into_a_simple_generator_and_read_back()
        {
            program.WithSecondDevice(41, d =>
            {
                var fg = Open(d);
                try
                {
                    Assert.True(Shown(fg, "tabPage_sequence"));
                    Tab(fg, "tabPage_sequence");
                    Enter(fg, "textBox_sequence_voltage", "24");
                    Enter(fg, "textBox_sequence_current", "10");
                    Enter(fg, "textBox_sequence_time", "2");
                    Enter(fg, "textBox_sequence_endSequence", "1");
                    Assert.Equal(new[] { GlobalVar.language_fg_load_data_success }, Click(fg, "button_sequence_load_Click"));
                    Assert.Equal(1, Reg(860, d));
                    Enter(fg, "textBox_sequence_voltage", "30");     // typed, not loaded
                    Assert.Equal(new[] { GlobalVar.language_fg_download_data_success }, Click(fg, "button_sequence_get_device_data_Click"));
                    Assert.Equal("24.00", Text(fg, "textBox_sequence_voltage"));
                    Assert.Equal("10.00", Text(fg, "textBox_sequence_current"));
                }
                finally { Close(fg); }
            });
        }

        /// <summary>A simple generator (class 41) has the MPPT tab: mode 1 with its Uoc, Isc and interval is loaded into the device.</summary>
        [Fact]
        public void Mppt_mode_1_is_loaded_into_a_simple_generator()
        {
            program.WithSecondDevice(41, d =>
            {
                var fg = Open(d);
                try
                {
                    Assert.True(Shown(fg, "tabPage_mppt"));
                    Tab(fg, "tabPage_mppt");
                    Ui.Run(() => { var t = Field<TabControl>(fg, "tabControl_mppt"); t.SelectedTab = t.TabPages["tabPage_mppt1"]; });
                    Enter(fg, "textBox_mppt1_uoc", "60");
                    Enter(fg, "textBox_mppt1_isc", "30");
                    Enter(fg, "textBox_mppt1_interval", "500");
                    Assert.Equal(new[] { GlobalVar.language_fg_load_data_success }, Click(fg, "button_load_mppt1_Click"));
                    Assert.Equal(1, Reg(11000, d));                 // mode
                    Assert.Equal(39321, Reg(11001, d));             // Uoc 60 V of 80 V = 0.75 x 0xCCCC
                    Assert.Equal(26214, Reg(11002, d));             // Isc 30 A of 60 A
                    Assert.Equal(500, Reg(11013, d));               // interval
                }
                finally { Close(fg); }
            });
        }

        /// <summary>A simple generator (class 41) has the Battery tab: the static discharge's Start is enabled at open, and
        /// starting it sends the discharge current, the power limit and output on to the device.</summary>
        [Fact]
        public void Battery_static_discharge_starts_on_a_simple_generator()
        {
            program.WithSecondDevice(41, d =>
            {
                var fg = Open(d);
                try
                {
                    Tab(fg, "tabPage_battery");
                    Assert.True(Ui.Run(() => Field<Control>(fg, "pictureBox_bat_static_start").Enabled));
                    Enter(fg, "textBox_bat_static_discharge_current", "30");
                    Enter(fg, "textBox_bat_static_power_limit", "1750");
                    Assert.Empty(Click(fg, "pictureBox_bat_static_start_Click"));
                    Assert.Equal(26214, Reg(501, d));               // 30 A of 60 A
                    Assert.Equal(26214, Reg(502, d));               // 1750 W of 3500 W
                    Assert.True(Read(1, 405, d)[3] != 0);           // output on
                    Click(fg, "pictureBox_bat_static_stop_Click");
                }
                finally { Close(fg); }
            });
        }

        /// <summary>A running static discharge stops by itself once the device reads below its end voltage (the
        /// stand-in reads 0 V): the output goes off, Start is enabled again and the stop reason the window reads is the end voltage;
        /// a user's Stop of the next test does not repeat it.</summary>
        [Fact]
        public void Battery_static_discharge_stops_below_its_end_voltage()
        {
            program.WithSecondDevice(41, d =>
            {
                var fg = Open(d);
                try
                {
                    Tab(fg, "tabPage_battery");
                    Enter(fg, "textBox_bat_static_UDV", "30");
                    Click(fg, "pictureBox_bat_static_start_Click");
                    Ui.WaitFor(() => Read(1, 405, d)[3] == 0 && Field<Control>(fg, "pictureBox_bat_static_start").Enabled, 5000);
                    Assert.Equal(13, Ui.Run(() => GlobalVar.mDeviceInfo.fg_battery_test_get_status_structure(d, 0).stop_event));  // "end voltage reached"

                    // The next test, stopped by the user, does not repeat that reason: the window shows no message for it.
                    Enter(fg, "textBox_bat_static_UDV", "0");
                    Click(fg, "pictureBox_bat_static_start_Click");
                    Ui.WaitFor(() => Field<bool>(fg, "fg_is_running"), 5000);
                    Click(fg, "pictureBox_bat_static_stop_Click");
                    Assert.NotEqual(13, Ui.Run(() => GlobalVar.mDeviceInfo.fg_battery_test_get_status_structure(d, 0).stop_event));
                }
                finally { Close(fg); }
            });
        }

        /// <summary>A dynamic discharge logging with overwrite, paused and started again, keeps what it logged before the pause.</summary>
        [Fact]
        public void Battery_dynamic_discharge_resumed_from_pause_keeps_its_log()
        {
            string log = Fresh("bat_dynamic.csv");
            string Log() { using (var r = new StreamReader(new FileStream(log, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))) return r.ReadToEnd(); }
            program.WithSecondDevice(41, d =>
            {
                var fg = Open(d);
                try
                {
                    Tab(fg, "tabPage_mppt");
                    Tab(fg, "tabPage_battery");      // come to it from another tab: Mono creates the first tab's controls only then
                    Ui.Run(() => Field<TabControl>(fg, "tabControl_battery").SelectedTab = Field<TabPage>(fg, "tabPage_battery_dynamic_discharge"));
                    Enter(fg, "textBox_bat_dynamic_UDV", "0");
                    Ui.Run(() => Field<CheckBox>(fg, "checkBox_bat_dynamic_enableLog").Checked = true);
                    MainUi.Answering(() => Call(fg, "button_bat_dynamic_options_Click", null, EventArgs.Empty), f =>
                    {
                        Call(f, "button_log_new_Click", null, EventArgs.Empty);
                        Field<CheckBox>(f, "checkBox_log_overW").Checked = true;
                        Call(f, "button_ok_Click", null, EventArgs.Empty);
                    }, DialogResult.OK, log);
                    Click(fg, "pictureBox_bat_dynamic_start_Click");
                    Ui.WaitFor(() => Log().Split('\n').Length > 5, 5000);      // the header and a logged line
                    Click(fg, "pictureBox_bat_dynamic_pause_Click");
                    string paused = Log();
                    Assert.Contains("*** Paused by user ***", paused);
                    Click(fg, "pictureBox_bat_dynamic_start_Click");
                    Assert.StartsWith(paused, Log());
                    Click(fg, "pictureBox_bat_dynamic_stop_Click");
                }
                finally { Close(fg); }
            });
        }

        /// <summary>A device with EN 50530 (class 73) has its tab: the technology, Umpp and Impp are loaded into the device.</summary>
        [Fact]
        public void En_50530_curve_settings_are_loaded_into_the_device()
        {
            program.WithSecondDevice(73, d =>
            {
                var fg = Open(d);
                try
                {
                    Assert.True(Shown(fg, "tabPage_din_en_50530"));
                    Tab(fg, "tabPage_din_en_50530");
                    Ui.Run(() => Field<ComboBox>(fg, "comboBox_din_en_50530_technology").SelectedIndex = 1);   // Mc_Si
                    Enter(fg, "textBox_din_en_50530_input_umpp", "40");
                    Enter(fg, "textBox_din_en_50530_input_impp", "60");
                    Assert.Equal(new[] { GlobalVar.language_fg_load_data_success }, Click(fg, "button_din_en_50530_load_Click"));
                    Assert.Equal(1, Reg(12016, d));                 // technology
                    Assert.Equal(26214, Reg(12050, d));             // Umpp 40 V of 80 V
                    Assert.Equal(26214, Reg(12051, d));             // Impp 60 A of 120 A
                }
                finally { Close(fg); }
            });
        }

        // ---- F: a mode's own data ----

        static void Mode(FunctionGen fg, string radio) => Ui.Run(() => Field<RadioButton>(fg, radio).Checked = true);

        static float Number(FunctionGen fg, string control) => float.Parse(Text(fg, control), System.Globalization.CultureInfo.InvariantCulture);

        /// <summary>Getting the arbitrary sequence from the device (sequence 1 at register 900, cycles 861, the mode in coil 851)
        /// while the window shows voltage mode shows the device's current-mode data and cycles.</summary>
        [Fact]
        public void Arbitrary_sequence_of_current_mode_is_read_back_from_the_device()
        {
            var fg = Open();
            try
            {
                Tab(fg, "tabPage_arbitrary");
                Enter(fg, "textBox_arbitrary_startDcOffset", "12");           // voltage mode
                Mode(fg, "radioBtn_arbitrary_mode_I");
                Enter(fg, "textBox_arbitrary_startDcOffset", "30");           // current mode
                Enter(fg, "textBox_arbitrary_cycle", "5");
                Assert.Equal(new[] { GlobalVar.language_fg_load_data_success }, Click(fg, "button_arbitrary_load_Click"));
                Assert.False(Coil(851));
                Enter(fg, "textBox_arbitrary_cycle", "7");                    // typed, not loaded

                Mode(fg, "radioBtn_arbitrary_mode_U");
                Assert.Equal(12f, Number(fg, "textBox_arbitrary_startDcOffset"));
                Assert.Equal(new[] { GlobalVar.language_fg_download_data_success }, Click(fg, "button_get_device_data_Click"));
                Assert.True(Ui.Run(() => Field<RadioButton>(fg, "radioBtn_arbitrary_mode_I").Checked));
                Assert.Equal(30f, Number(fg, "textBox_arbitrary_startDcOffset"));
                Assert.Equal("5", Text(fg, "textBox_arbitrary_cycle"));
                Mode(fg, "radioBtn_arbitrary_mode_U");
            }
            finally { Close(fg); }
        }

        /// <summary>The configuration saved while the DIN tab is shown keeps the arbitrary tab's current mode and data.</summary>
        [Fact]
        public void Config_saved_on_the_din_tab_keeps_the_arbitrary_current_mode()
        {
            string file = Fresh("fg_config.ini");
            string path = GlobalVar.fg_config_path;
            var fg = Open();
            try
            {
                Tab(fg, "tabPage_arbitrary");
                Enter(fg, "textBox_arbitrary_startDcOffset", "12");           // voltage mode
                Mode(fg, "radioBtn_arbitrary_mode_I");
                Enter(fg, "textBox_arbitrary_startDcOffset", "30");           // current mode
                Tab(fg, "tabPage_din40839");
                Click(fg, "button_save_config_Click", file);
                var lines = File.ReadAllLines(file);
                Assert.Contains("Arbitrary_Mode_U=0", lines);
                Assert.Contains("Arbitrary_Start_DC=30", lines);
                Tab(fg, "tabPage_arbitrary");
                Mode(fg, "radioBtn_arbitrary_mode_U");
            }
            finally
            {
                Close(fg);
                GlobalVar.fg_config_path = path;
                new INIHelper(Path.Combine(program.DataDir, "device_info", "cmd.ini")).Write("FG", "CONFIG_PATH", path);
            }
        }

        /// <summary>After a switch to current mode, a new rectangle amplitude is put on the current mode's offset: the high
        /// level the window keeps (and saves) and the one load sends are that offset plus the amplitude, not the voltage
        /// mode's offset plus it.</summary>
        [Fact]
        public void Rectangle_amplitude_is_put_on_the_offset_of_the_selected_mode()
        {
            var fg = Open();
            try
            {
                Tab(fg, "tabPage_rectangle");
                Enter(fg, "textBox_rectangle_offset", "10");                  // voltage mode
                Enter(fg, "textBox_rectangle_amplitude", "5");
                Mode(fg, "radioBtn_rectangle_mode_I");
                float offset = Number(fg, "textBox_rectangle_offset");       // current mode's own offset
                Assert.NotEqual(10f, offset);
                Enter(fg, "textBox_rectangle_amplitude", "2");
                Assert.Equal(offset + 2, Field<FGArbitraryParameters[]>(fg, "arrayRectangleSeqSetupStruct_I")[0].endOffset);
                var driver = Ui.Run(() => GlobalVar.mDeviceInfo.fg_get_rectangle_parameter_data_struct(program.Device));
                Assert.Equal(offset, driver[1].startOffset);
                Assert.Equal(offset + 2, driver[0].startOffset);              // high level
                Mode(fg, "radioBtn_rectangle_mode_U");
            }
            finally { Close(fg); }
        }

        /// <summary>An automotive file of 100 steps is saved back with all 100 rows; with no file loaded the 99 steps are saved.</summary>
        [Fact]
        public void Automotive_file_of_100_steps_is_saved_back_whole()
        {
            string file = Fresh("auto_100.csv");
            File.WriteAllLines(file, Enumerable.Range(0, 100).Select(i => "0;0;0;0;0;" + (10 + i % 5) + ";" + (10 + i % 5) + ";100000"));
            string none = Fresh("auto_none.csv"), saved = Fresh("auto_saved.csv");
            var fg = Open();
            try
            {
                Tab(fg, "tabPage_automotive");
                Click(fg, "button_auto_save_Click", none);
                Assert.Equal(99, File.ReadAllLines(none).Length);
                Assert.Empty(Click(fg, "button_auto_open_Click", file));
                Click(fg, "button_auto_save_Click", saved);
                Assert.Equal(File.ReadAllLines(file), File.ReadAllLines(saved));
            }
            finally { Close(fg); }
        }
    }
}
