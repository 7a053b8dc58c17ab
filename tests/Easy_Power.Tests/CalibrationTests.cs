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
    /// Calibration, created for the stand-in (class 66: standard calibration) as Main_Win does after its licence
    /// and master/slave checks (the licence keeps it locked in Main_Win here).
    /// </summary>
    [Collection("program")]
    public class CalibrationTests
    {
        readonly ProgramFixture program;
        public CalibrationTests(ProgramFixture program) { this.program = program; }

        static void Enter(Calibration c, string box, string text)
        {
            Field<TextBox>(c, box).Text = text;
            Call(c, box + "_KeyDown", null, new KeyEventArgs(Keys.Return));
        }

        Calibration Open(int d = 0)
        {
            var c = Ui.Run(() => { var f = new Calibration(d); f.Show(); return f; });
            Ui.WaitFor(() => !Field<bool>(c, "calibration_first_timer_tick") && Field<System.Windows.Forms.Timer>(c, "timer1").Enabled, 20000);
            return c;
        }

        void Close(Calibration c) => Answering(() => { if (!c.IsDisposed) c.Close(); }, DialogResult.Yes);

        /// <summary>
        /// Runs a on the UI thread, answering what it shows: message boxes and the yes/no dialog with answer, each
        /// file dialog with the next of files, any other modal form closed. Returns the message box texts.
        /// </summary>
        static List<string> Answering(Action a, DialogResult answer = DialogResult.OK, params string[] files)
        {
            var texts = new List<string>();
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
                            string type = f.GetType().Name;
                            if (type == "MessageBoxForm")
                            {
                                texts.Add((string)f.GetType().GetField("msgbox_text", Any).GetValue(f));
                                f.DialogResult = DialogResult.OK;
                            }
                            else if (f is MessageOkCancal) f.DialogResult = answer;
                            else if (type == "DialogForm")
                            {
                                var d = f.GetType().GetField("owner", Any).GetValue(f);
                                ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Any).GetValue(d)).Text = names.Dequeue();
                                typeof(FileDialog).GetMethod("OnClickOpenSaveButton", Any).Invoke(d, new object[] { null, EventArgs.Empty });
                            }
                            else if (f.Modal) f.Close();
                        }
                    });
                }
            });
            t.Start();
            try { Ui.Run(a); } finally { done = true; t.Join(); }
            return texts;
        }

        // The stand-in's registers and coils, read through the program's own Modbus calls
        byte[] Read(byte fc, int address, int count, int d = 0)
        {
            var cmd = new byte[8];
            GlobalVar.create_modbus_read_command(fc, (ushort)address, (ushort)count, cmd);
            return Ui.Run(() => GlobalVar.mDeviceInfo.sendMOBUSCommand(d, cmd));
        }
        ushort Reg(int address) { var r = Read(3, address, 1); return (ushort)(r[3] << 8 | r[4]); }
        bool Coil(int address, int d = 0) => Read(1, address, 1, d)[3] == 0xFF;
        float Float(int address) { var r = Read(3, address, 2); return BitConverter.ToSingle(new[] { r[6], r[5], r[4], r[3] }, 0); }
        void SetReg(int address, ushort value) => Assert.True(Ui.Run(() => GlobalVar.write_single_register(program.Device, value, (ushort)address)));
        void SetCoil(int address, ushort value) => Assert.True(Ui.Run(() => GlobalVar.write_single_coil(program.Device, value, (ushort)address)));

        [Fact]
        public void Basic_calibration_enters_calibration_mode_steps_the_levels_and_saves()
        {
            var c = Open();
            try
            {
                // class 66 without production mode: the basic and trouble shooting pages only
                Assert.Equal(new[] { "tabPage_calibration_basic", "tabPage_calibration_trouble_shoot" },
                    Ui.Run(() => Field<TabControl>(c, "tabControl_calibration").TabPages.Cast<TabPage>().Select(p => p.Name).ToArray()));
                Ui.Run(() =>
                {
                    Click(c, "button_basic_preset_voltage_Click");
                    Field<ComboBox>(c, "comboBox_basic_level").SelectedIndex = 1;   // P3
                    Click(c, "button_basic_start_Click");
                });
                Assert.True(Coil(406));
                Assert.True(Coil(405));
                Assert.Equal(0, Reg(708));      // preset voltage
                Assert.Equal(2, Reg(706));      // P3
                Ui.WaitFor(() => Field<Label>(c, "label_Mode").Text == "CV");

                // P3 is 1 % of 40 V: the reading goes to 690 as a float and the device steps to P4
                Answering(() => { Field<TextBox>(c, "textBox_basic_measured_value").Text = "0.41"; Click(c, "button_basic_next_Click"); });
                Assert.Equal(0.41f, Float(690));
                Assert.Equal(3, Reg(706));
                Ui.WaitFor(() => Field<Label>(c, "label_Mode").Text == "CV");
                // P4 (100 %) ends a preset calibration: output off, save enabled
                var shown = Answering(() => { Field<TextBox>(c, "textBox_basic_measured_value").Text = "40.05"; Click(c, "button_basic_next_Click"); });
                Assert.Equal(40.05f, Float(690));
                Assert.Equal(new[] { GlobalVar.language_calib_complete }, shown);
                Assert.False(Coil(405));
                Assert.True(Ui.Run(() => Field<Button>(c, "button_basic_save").Enabled));

                SetCoil(707, 0);
                Answering(() => Click(c, "button_basic_save_Click"), DialogResult.No);   // no .cal file this time
                Assert.True(Coil(707));
            }
            finally { Close(c); }
        }

        /// <summary>Starting the current calibration of a source (class 66): the voltage set value (500) gets the current's value, so that it can drive it.</summary>
        [Fact]
        public void Current_calibration_of_a_source_gives_it_a_voltage()
        {
            var c = Open();
            try
            {
                Answering(() => { Click(c, "button_basic_preset_current_Click"); Click(c, "button_basic_start_Click"); });
                Assert.Equal(0, Reg(501));
                Assert.Equal(0x147A, Reg(500));
                Answering(() => Click(c, "button_basic_stop_Click"), DialogResult.Yes);
            }
            finally { Close(c); }
        }

        /// <summary>A 10K device (class 73) runs its whole wizard (voltage, sense, current); Save is then enabled and saves the calibration.</summary>
        [Fact]
        public void Completed_10K_calibration_can_be_saved()
        {
            program.WithSecondDevice(73, d =>
            {
                var c = Open(d);
                try
                {
                    Answering(() => Click(c, "button_device_10k_start_Click"));
                    for (int step = 0; step < 10; step++)
                        Answering(() => { Enter(c, "textBox_device_10k_measured_value", "1"); Click(c, "button_device_10k_next_Click"); });
                    Assert.False(Field<bool>(c, "calibration_running"));
                    Assert.True(Ui.Run(() => Field<Button>(c, "button_device_10k_save").Enabled));
                    Answering(() => Click(c, "button_device_10k_save_Click"), DialogResult.No);
                    Assert.True(Coil(415, d));
                    Assert.True(Coil(707, d));
                }
                finally { Close(c); }
            });
        }

        [Fact]
        public void Calibration_data_is_read_edited_and_written_back()
        {
            var c = Open();
            try
            {
                SetReg(713, 32000);
                SetReg(711, 0xFFF6);    // -10
                SetReg(714, 30000);
                Answering(() => Click(c, "button_calibration_data_download_Click"));
                SetReg(714, 1);
                SetCoil(707, 0);
                Assert.Equal("32000", Ui.Run(() => Field<TextBox>(c, "textBox_calib_713").Text));
                Assert.Equal("-10", Ui.Run(() => Field<TextBox>(c, "textBox_calib_711").Text));
                Ui.Run(() => { Enter(c, "textBox_calib_713", "33000"); Enter(c, "textBox_calib_711", "-25"); });
                Assert.Equal(32000, Reg(713));  // only stored until the upload
                var shown = Answering(() => Click(c, "button_calibration_data_upload_Click"));
                Assert.Equal(new[] { GlobalVar.language_calib_data_written_success }, shown);
                Assert.Equal(33000, Reg(713));
                Assert.Equal(0xFFE7, Reg(711));
                Assert.Equal(30000, Reg(714));  // the rest written back as read
                Assert.True(Coil(707));
            }
            finally { Close(c); }
        }

        [Fact]
        public void Cal_file_saved_from_the_device_loads_back_into_it()
        {
            string file = Path.Combine(program.DataDir, "calibration", "saved.cal");
            File.Delete(file);
            var c = Open();
            try
            {
                SetReg(718, 31111);
                Answering(() => Click(c, "button_save_Click"), DialogResult.OK, file);
                Assert.True(File.Exists(file));
                SetReg(718, 22222);
                var shown = Answering(() => Click(c, "button_open_Click"), DialogResult.OK, file);
                Assert.Equal(new[] { GlobalVar.language_calib_data_written_success }, shown);
                Assert.Equal(31111, Reg(718));
            }
            finally { Close(c); }
        }

        /// <summary>A .cal file is made from its ini even when an earlier failed run left the ini's copy in ZipOutput.</summary>
        [Fact]
        public void Cal_file_is_made_though_an_earlier_run_left_its_ZipOutput_folder()
        {
            string dir = Path.Combine(program.DataDir, "calibration");
            string ini = Path.Combine(dir, "leftover.ini"), cal = Path.ChangeExtension(ini, ".cal");
            Directory.CreateDirectory(Path.Combine(dir, "ZipOutput"));
            File.WriteAllText(Path.Combine(dir, "ZipOutput", "leftover.ini"), "");
            File.WriteAllText(ini, "[SERIAL_NUMBER]\r\nSERIAL=1\r\n");
            File.Delete(cal);
            Ui.Run(() => GlobalVar.calibration_create_cal_file_from_ini(ini));
            Assert.True(File.Exists(cal));
            Assert.False(File.Exists(ini));
        }

        /// <summary>The preset fields can be edited while remote is on (Calibration takes it on opening) and no
        /// calibration runs; a running calibration locks them.</summary>
        [Fact]
        public void Preset_fields_are_editable_with_remote_on_until_a_calibration_runs()
        {
            var c = Open();
            try
            {
                Ui.WaitFor(() => !Field<NumericUpDown>(c, "numericUpDown_preset_voltage").ReadOnly);
                Ui.Run(() => { Click(c, "button_basic_preset_voltage_Click"); Click(c, "button_basic_start_Click"); });
                Ui.WaitFor(() => Field<NumericUpDown>(c, "numericUpDown_preset_voltage").ReadOnly);
                Answering(() => Click(c, "button_basic_stop_Click"), DialogResult.Yes);
            }
            finally { Close(c); }
        }

        [Fact]
        public void Trouble_shooting_restores_the_golden_default_written_on_first_opening()
        {
            File.Delete(Path.Combine(program.DataDir, "calibration", Ui.Run(() => GlobalVar.calibration_get_golden_default_file_name(program.Device))));
            var c = Open();
            try
            {
                ushort golden = Reg(718);
                SetReg(718, (ushort)(golden ^ 0x5555));
                var shown = Answering(() => Click(c, "button_trouble_restore_Click"));
                Assert.Equal(new[] { GlobalVar.language_calib_restore_complete }, shown);
                Assert.Equal(golden, Reg(718));
            }
            finally { Close(c); }
        }

        [Fact]
        public void Warning_is_shown_on_opening_and_its_checkbox_turns_it_off_in_cmd_ini()
        {
            string cmd = Path.Combine(program.DataDir, "device_info", "cmd.ini");
            GlobalVar.show_calibration_warning = true;
            Calibration_Warning warning = null;
            var c = Ui.Run(() => { var f = new Calibration(program.Device); f.Show(); return f; });
            try
            {
                Ui.WaitFor(() => (warning = Application.OpenForms.OfType<Calibration_Warning>().FirstOrDefault()) != null, 20000);
                Ui.Run(() =>
                {
                    Field<CheckBox>(warning, "checkBox_do_not_show").Checked = true;
                    Click(warning, "button_ok_Click");
                });
                Ui.WaitFor(() => Field<System.Windows.Forms.Timer>(c, "timer1").Enabled);
                Assert.False(GlobalVar.show_calibration_warning);
                Assert.Equal("0", new INIHelper(cmd).Read("SETUP", "SHOW_CALIB_WARNING"));
            }
            finally { GlobalVar.show_calibration_warning = false; Close(c); }
        }

        /// <summary>A device data file opened in production update mode (demo mode, a demo device) shows each LAN port's own speed.</summary>
        [Fact]
        public void Device_data_file_shows_the_speed_of_each_LAN_port()
        {
            string file = Path.Combine(program.DataDir, "ports.ini");
            File.WriteAllText(file, "[ANYBUS_ETHERNET]\r\n10502=192.168.0.2\r\n10570=1\r\n10571=4\r\n[COMMUNICATION_SETUP]\r\n10000=0\r\n10801=0\r\n");
            Ui.Run(() => Click(program.MainWin, "demoEnableToolStripMenuItem_Click"));
            GlobalVar.update_production_mode = true;   // production.ini's password is not here
            try
            {
                var c = Open(2);    // the demo PSI 9040 3U
                try
                {
                    Answering(() => Click(c, "button_data_open_Click"), DialogResult.OK, file);
                    Assert.Equal("10Mbit half", Ui.Run(() => Field<TextBox>(c, "textBox_Anybus_Speed1").Text));
                    Assert.Equal("100Mbit full", Ui.Run(() => Field<TextBox>(c, "textBox_Anybus_Speed2").Text));
                }
                finally { Close(c); }
            }
            finally
            {
                GlobalVar.update_production_mode = false;
                Ui.Run(() => Click(program.MainWin, "demoEnableToolStripMenuItem_Click"));
                MainUi.Answering(() => { GlobalVar.listView_device_g.Items[0].Selected = true; Click(program.MainWin, "listView_Device_DoubleClick"); GlobalVar.listView_device_g.Items[0].Selected = false; });
            }
        }

        [Fact]
        public void Rules_refused_inputs_leave_the_device_unchanged()
        {
            var c = Open();
            try
            {
                SetReg(713, 32768);
                // a calibration value outside its register's range: the box shows the stored value again
                Answering(() => Click(c, "button_calibration_data_download_Click"));
                Ui.Run(() => Enter(c, "textBox_calib_713", "70000"));
                Assert.Equal("32768", Ui.Run(() => Field<TextBox>(c, "textBox_calib_713").Text));
                Assert.Equal(32768, Ui.Run(() => GlobalVar.mDeviceInfo.calib_get_data_value_struct(program.Device).addr_713));

                // a basic reading outside the point's window (P1: 0.2 V +- 50 %) is not sent
                Ui.Run(() => { Click(c, "button_basic_preset_voltage_Click"); Click(c, "button_basic_start_Click"); });
                Ui.WaitFor(() => Field<Label>(c, "label_Mode").Text == "CV");
                SetReg(690, 0); SetReg(691, 0);
                var shown = Answering(() => { Field<TextBox>(c, "textBox_basic_measured_value").Text = "0.5"; Click(c, "button_basic_next_Click"); });
                Assert.StartsWith(GlobalVar.language_general_value_out_of_range, Assert.Single(shown));
                Assert.Equal(0f, Float(690));
                Assert.Equal(0, Reg(706));
                Answering(() => Click(c, "button_basic_stop_Click"), DialogResult.Yes);
                Ui.WaitFor(() => !GlobalVar.mDeviceInfo.getOutput(program.Device));   // the poll has seen the output off

                // a .cal file of another unit (serial number) is refused before anything is written
                string ini = Path.Combine(program.DataDir, "calibration", "other.ini"), cal = ini.Replace(".ini", ".cal");
                Ui.Run(() =>
                {
                    GlobalVar.mDeviceInfo.read_calibration_data_from_device(program.Device);
                    File.Create(ini).Dispose();
                    GlobalVar.mDeviceInfo.calibration_write_data_to_ini(program.Device, ini);
                    new INIHelper(ini).Write("SERIAL_NUMBER", "SERIAL", "999");
                    new INIHelper(ini).Write("CURRENT_MONITOR", "GAIN_SMALL_713", "1000");
                    GlobalVar.calibration_create_cal_file_from_ini(ini);
                });
                shown = Answering(() => Click(c, "button_open_Click"), DialogResult.OK, cal);
                Assert.Equal(new[] { GlobalVar.language_calib_error_load_wrong_serial_file }, shown);
                Assert.Equal(32768, Reg(713));
            }
            finally { Close(c); }
        }
    }
}
