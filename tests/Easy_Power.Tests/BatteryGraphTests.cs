using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Easy_Power;
using Xunit;

namespace Easy_Power.Tests
{
    /// <summary>
    /// Battery simulator, PID regulator and the live graphs. The battery simulator's dongle check refuses
    /// (no dongle), so its simulation is driven on a created form the way the form goes on after the check.
    /// </summary>
    [Collection("program")]
    public class BatteryGraphTests : IDisposable
    {
        readonly ProgramFixture program;
        public BatteryGraphTests(ProgramFixture program) { this.program = program; Dialogs.Start(); }
        public void Dispose()
        {
            Dialogs.Stop();
            Ui.Run(() => GlobalVar.mDeviceInfo.setIsShow(program.Device, false));   // no app window stays open
        }

        const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static;
        static object Call(object o, string name, params object[] args) =>
            o.GetType().GetMethods(Any).First(m => m.Name == name && m.GetParameters().Length == args.Length).Invoke(o, args);
        static object Get(object o, string name) => o.GetType().GetField(name, Any).GetValue(o);
        static void Set(object o, string name, object v) => o.GetType().GetField(name, Any).SetValue(o, v);
        static void Click(object form, string handler) => Call(form, handler, null, EventArgs.Empty);
        static void Enter(Form form, string textBox, string text)
        {
            var box = (TextBox)Get(form, textBox);
            box.Text = text;
            Call(form, textBox + "_KeyDown", box, new KeyEventArgs(Keys.Return));
        }

        /// <summary>
        /// A battery simulator for the device, as its Load goes on once the dongle (any type: Li) and the
        /// configuration dialog (device connected) let it.
        /// </summary>
        Battery_Simulator BatterySimulatorBehindTheCheck()
        {
            int dev = program.Device;
            var bs = new Battery_Simulator(dev);
            Set(bs, "battery_simu_battery_type", 1);
            GlobalVar.device_connect_ok = true;
            if (!GlobalVar.mDeviceInfo.getIsOpen(dev)) GlobalVar.mDeviceInfo.openDevice(dev);
            GlobalVar.mDeviceInfo.setIsShow(dev, true);
            GlobalVar.mDeviceInfo.read_all_device_status(dev);
            GlobalVar.mDeviceInfo.read_device_status_preset_actual(dev);
            Call(bs, "battery_simu_refresh_device_general_parameters");
            Call(bs, "battery_simu_refresh_ui_and_settings_when_type_switching");
            Set(bs, "battery_simu_stopWatch", new Stopwatch());
            Set(bs, "battery_simu_cutoff_current", Get(bs, "battery_simu_nominal_current_110"));
            Call(bs, "battery_simu_device_initialization");
            return bs;
        }

        /// <summary>9 Li cells in series at 50 % SOC, Init; Start is refused by the dongle check.</summary>
        void InitSimulation(Battery_Simulator bs)
        {
            Enter(bs, "textBox_battery_simu_series", "9");
            Enter(bs, "textBox_battery_simu_initial_soc", "50");
            Click(bs, "button_battery_simu_init_Click");
            Assert.True((bool)Get(bs, "battery_simu_init_ok"));
            Click(bs, "pictureBox_battery_simu_start_Click");           // the start's dongle check refuses
            Assert.Equal(GlobalVar.language_bs_license_not_valid, Dialogs.Messages.Last());
            Assert.False((bool)Get(bs, "battery_simu_is_running"));
        }

        /// <summary>The start the form makes once its dongle check passes.</summary>
        static void StartSimulation(Battery_Simulator bs) => Assert.True((bool)Call(bs, "battery_simu_send_start_cmd_new"));

        [Fact]
        public void Battery_simulation_drives_the_device_voltage_from_the_model_and_stop_turns_the_output_off()
        {
            int dev = program.Device;
            var info = GlobalVar.mDeviceInfo;
            Assert.False(Battery_Simulator.battery_simulation_dongle());   // the program's start stops here
            Battery_Simulator bs = null;
            Ui.Run(() => { bs = BatterySimulatorBehindTheCheck(); InitSimulation(bs); StartSimulation(bs); });
            try
            {
                Ui.WaitFor(() => info.getBatterySimuCalculationCounter(dev) > 5, 10000);
                Ui.Run(() => info.read_device_status_preset_actual(dev));
                Assert.True(info.getOutput(dev));
                // the device discharges the model (1 ohm load): SOC falls below 50 %, the voltage stays at 9 cells at 50 %
                Assert.InRange(info.getBatterySimuSocFromDll(dev), 0.49f, 0.49999f);
                Assert.InRange(info.getBatterySimuVoltageFromDll(dev), 9 * 3.67f, 9 * 3.72f);
                Assert.InRange(info.getActualCurrent(dev), 30f, 34f);
            }
            finally { Ui.Run(() => Click(bs, "pictureBox_battery_simu_stop_Click")); }
            // the simulation stops, the output goes off; the device's set voltage is the model's last voltage
            Ui.WaitFor(() => !info.getBatterySimuStatusRunning(dev) && !info.getOutput(dev), 5000);
            Ui.Run(() => info.read_device_status_preset_actual(dev));
            Assert.Equal(info.getBatterySimuVoltageFromDll(dev), info.getPresetVoltage(dev), 2);
            Assert.Equal(0f, info.getPresetCurrent(dev));
            Ui.Run(() => bs.Dispose());
        }

        [Fact]
        public void Battery_graph_plots_the_model_SOC_until_its_SOC_trigger_stops_it()
        {
            Battery_Simulator bs = null;
            Graph_Battery_Simu g = null;
            Ui.Run(() =>
            {
                bs = BatterySimulatorBehindTheCheck();
                InitSimulation(bs);
                Click(bs, "pictureBox_graph_Click");
                g = (Graph_Battery_Simu)Get(bs, "my_Graph_Battery_Simu");
                ((CheckBox)Get(g, "checkBox_trigger_soc")).Checked = true;
                Enter(g, "textBox_trigger_soc", "120");                  // refused: above 100 %
                Assert.StartsWith(GlobalVar.language_general_error_value_out_of_range, Dialogs.Messages.Last());
                Enter(g, "textBox_trigger_soc", "49.98");
                StartSimulation(bs);
            });
            // play once the model runs (its first step tells the trigger the direction: discharging)
            Ui.WaitFor(() => GlobalVar.mDeviceInfo.getBatterySimuCalculationCounter(program.Device) > 0, 5000);
            Ui.Run(() => Click(g, "pictureBox_play_Click"));
            try { Ui.WaitFor(() => Dialogs.Messages.Last().StartsWith(GlobalVar.language_graph_stop_by_threshold), 15000); }
            finally { Ui.Run(() => Click(bs, "pictureBox_battery_simu_stop_Click")); }
            var soc = (List<float>)Get(g, "list_soc");
            Assert.True(soc.Count >= 2 && soc[0] > 49.98f);
            Assert.True(soc.Last() <= 49.98f);
            Assert.Equal("STOPPED", Get(g, "graph_state").ToString());
            Assert.Equal(GlobalVar.language_graph_stop_by_threshold + " " + GlobalVar.language_graph_soc + ": 49.98", Dialogs.Messages.Last());
            Ui.WaitFor(() => !GlobalVar.mDeviceInfo.getBatterySimuStatusRunning(program.Device), 5000);
            string csv = Path.Combine(program.DataDir, "graph_battery.csv");
            File.Delete(csv);
            Ui.Run(() => { Dialogs.SaveAs = csv; Click(g, "button_save_data_Click"); g.Close(); bs.Dispose(); });
            // the export: U, I, P, SOC (%), temperature, cell resistance (micro ohm), time, with cmd.ini's ',' separator
            string[] lines = File.ReadAllLines(csv);
            Assert.Equal("U actual(V),I actual(A),P actual(W),SOC(%),Temperature(Celsius),Internal Resistance(micro Ohm),Time", lines[0]);
            Assert.Equal(soc.Count, lines.Length - 1);
            Assert.Matches(@"^3\d\.\d\d,3\d\.\d,1\d\d\d,50\.0,23\.0,1000\.0,\d\d:\d\d:\d\d\.\d{3}$", lines.Last());
        }

        [Fact]
        public void Battery_configuration_refuses_values_outside_its_limits_and_passes_the_others_to_the_model()
        {
            int dev = program.Device;
            var info = GlobalVar.mDeviceInfo;
            Ui.Run(() =>
            {
                var bs = BatterySimulatorBehindTheCheck();      // Li, 40 V device
                Action<string, string, string> refused = (box, text, message) =>
                {
                    Enter(bs, box, text);
                    Assert.StartsWith(message, Dialogs.Messages.Last());
                };
                refused("textBox_battery_simu_series", "10", GlobalVar.language_bs_upper_cutoff_nominal_error);   // 10 x 4.20 V > 40 V
                refused("textBox_battery_simu_series", "9.5", GlobalVar.language_fg_integerErr);
                refused("textBox_battery_simu_initial_capacity", "90", GlobalVar.language_general_error_value_out_of_range);  // Li: 20..80 Ah
                refused("textBox_battery_simu_initial_soh", "60", GlobalVar.language_general_error_value_out_of_range);       // 70..100 %
                refused("textBox_battery_simu_time", "5", GlobalVar.language_general_error_value_out_of_range);               // 10..200 ms
                refused("textBox_battery_simu_cutoff_upper", "4.3", GlobalVar.language_general_error_value_out_of_range);     // Li: 2.75..4.2 V
                Assert.Equal(1, info.getBatterySimuSeriesNum(dev));
                Assert.Equal("1", ((TextBox)Get(bs, "textBox_battery_simu_series")).Text);
                Assert.Equal(40f, info.getBatterySimuCapacity(dev));
                int shown = Dialogs.Messages.Count;
                Enter(bs, "textBox_battery_simu_series", "9");
                Enter(bs, "textBox_battery_simu_initial_capacity", "60");
                Enter(bs, "textBox_battery_simu_time", "50");
                Assert.Equal(shown, Dialogs.Messages.Count);
                Assert.Equal(9, info.getBatterySimuSeriesNum(dev));
                Assert.Equal(60f, info.getBatterySimuCapacity(dev));
                Assert.True(info.getBatterySimuCapacityEn(dev));
                Assert.Equal(50, info.getBatterySimuTime(dev));
                bs.Dispose();
            });
        }

        [Fact]
        public void Battery_configuration_file_saves_the_settings_and_loads_them_back_and_a_wrong_file_is_refused()
        {
            int dev = program.Device;
            string file = Path.Combine(program.DataDir, "battery.cfg");
            File.Delete(file);
            Ui.Run(() =>
            {
                var bs = BatterySimulatorBehindTheCheck();
                Set(bs, "battery_simu_dongle_support_battery_type", 0);      // a dongle for any type
                Enter(bs, "textBox_battery_simu_series", "4");
                Enter(bs, "textBox_battery_simu_initial_soc", "80");
                Dialogs.SaveAs = file;
                Click(bs, "button_save_config_Click");
                Assert.Contains("Series=4", File.ReadAllLines(file));
                Assert.Contains("Soc=80", File.ReadAllLines(file));
                Assert.Equal(file, new INIHelper(GlobalVar.USER_PUBLIC_DOC + @"\device_info\cmd.ini").Read("SETUP", "CONFIG_PATH"));
                Enter(bs, "textBox_battery_simu_series", "6");
                Dialogs.SaveAs = file;
                Click(bs, "button_load_config_Click");
                Assert.Equal(4, GlobalVar.mDeviceInfo.getBatterySimuSeriesNum(dev));
                Assert.Equal("4", ((TextBox)Get(bs, "textBox_battery_simu_series")).Text);
                // 500 cells in series: refused, the model keeps its 4
                File.WriteAllText(file, File.ReadAllText(file).Replace("Series=4", "Series=500"));
                Dialogs.SaveAs = file;
                Click(bs, "button_load_config_Click");
                Assert.Equal(GlobalVar.language_fg_load_config_err, Dialogs.Messages.Last());
                Assert.Equal(4, GlobalVar.mDeviceInfo.getBatterySimuSeriesNum(dev));
                bs.Dispose();
            });
        }

        [Fact]
        public void Configuration_dialogs_save_cmd_ini_on_closing_with_no_serial_port_listed()
        {
            var cmd = new INIHelper(GlobalVar.USER_PUBLIC_DOC + @"\device_info\cmd.ini");
            string port = cmd.Read("SETUP", "PORT_NUMBER");
            try
            {
                Ui.Run(() =>
                {
                    GlobalVar.COMPortList = null;       // as either program starts: no port search yet, no port listed
                    var config = new Configuration_FENDAREX(true);
                    config.Show();
                    ((CheckBox)Get(config, "checkBox_degree_f")).Checked = true;
                    config.Close();
                    Assert.Equal("0", cmd.Read("SETUP", "TEMP_UNIT_C"));
                    Assert.Equal("°F", GlobalVar.temperature_unit_string);    // texts and limits follow the unit
                    GlobalVar.COMPortList = null;
                    var pid = new Configuration_PID(true);
                    pid.Show();
                    ((TextBox)Get(pid, "textBox_port")).Text = "10002";
                    pid.Close();
                    Assert.Equal("10002", cmd.Read("SETUP", "PORT_NUMBER"));
                });
            }
            finally
            {
                cmd.Write("SETUP", "TEMP_UNIT_C", "1");
                cmd.Write("SETUP", "PORT_NUMBER", port);
                GlobalVar.temperature_unit_degree_c = true;
                GlobalVar.battery_simu_temperature_unit_reset();
            }
        }

        [Fact]
        public void PV_graph_draws_the_EN50530_curve_through_the_MPP_it_is_given()
        {
            // the parameters FunctionGen's EN 50530 job passes for technology 1 (cSi) at 40 V / 9 A
            var p = new SasGraphParameters { device_index = program.Device, graph_type = 0, pv_tech = 1, umpp = 40, impp = 9, ffu = 0.8f, ffi = 0.9f,
                cu = 0.08593f, cr = 0.0001088f, cg = 0.002514f, alpha = 0.0004f, beta = -0.004f, irradiation = 1000, temperature = 25 };
            Ui.Run(() =>
            {
                using (var g = new Graph_50530(p))
                {
                    g.Show();
                    var u = (double[])Get(g, "graph_dataX");
                    var i = (double[])Get(g, "graph_dataY");
                    Assert.Equal(9 / 0.9, i[0], 3);                               // short circuit current
                    Assert.Equal(1.25 * 40 / 0.8, u[4095], 1);                    // sweep to 1.25 Uoc
                    int mpp = Enumerable.Range(0, 4096).OrderByDescending(k => u[k] * i[k]).First();
                    Assert.InRange(u[mpp], 39.5, 40.5);
                    Assert.InRange(i[mpp], 8.9, 9.1);
                    Assert.Equal(u[mpp], (double)Get(g, "throretical_mpp_u"), 6);
                }
            });
        }

        [Fact]
        public void Button_matrix_buttons_toggle_on_and_off()
        {
            Ui.Run(() =>
            {
                using (var m = new Button_Matrix())
                {
                    m.Show();
                    var button = ((Button[,])Get(m, "button_matrix"))[1, 1];
                    var values = (float[,])Get(m, "value_matrix");
                    button.PerformClick();
                    Assert.Equal("10 ON", button.Text);
                    Assert.Equal(1f, values[1, 1]);
                    button.PerformClick();
                    Assert.Equal("10 OFF", button.Text);
                    Assert.Equal(0f, values[1, 1]);
                }
            });
        }

        /// <summary>The device open and polled, as the app that opens a graph has it; output on at 12 V / 5 A into 1 ohm (5 V, 5 A, 25 W).</summary>
        void DeviceOutputOn()
        {
            int dev = program.Device;
            Ui.Run(() =>
            {
                if (!GlobalVar.mDeviceInfo.getIsOpen(dev)) GlobalVar.mDeviceInfo.openDevice(dev);
                GlobalVar.mDeviceInfo.setIsShow(dev, true);
                GlobalVar.send_remote_command(dev, 0xFF00);
                GlobalVar.write_single_register(dev, GlobalVar.RealValueToPercentValue(12f, 40f), 500);
                GlobalVar.write_single_register(dev, GlobalVar.RealValueToPercentValue(5f, 120f), 501);
                GlobalVar.send_output_command(dev, 0xFF00);
            });
            Ui.WaitFor(() => Math.Abs(GlobalVar.mDeviceInfo.getActualVoltage(dev) - 5f) < 0.05f, 5000);
        }

        [Fact]
        public void Live_graph_collects_the_device_values_and_exports_them_as_CSV()
        {
            DeviceOutputOn();
            string csv = Path.Combine(program.DataDir, "graph_export.csv");
            File.Delete(csv);
            Graph_Dynamic g = null;
            Ui.Run(() => { g = new Graph_Dynamic(program.Device); g.Show(); Click(g, "pictureBox_play_Click"); });
            Ui.WaitFor(() => ((List<float>)Get(g, "list_actual_V")).Count >= 3, 10000);
            Ui.Run(() =>
            {
                Click(g, "pictureBox_stop_Click");
                Dialogs.SaveAs = csv;
                Click(g, "button_save_data_Click");
            });
            // cmd.ini FORMAT_US=1, UNIT_SHOW=1: ',' between fields, '.' decimals, units after the values
            string[] lines = File.ReadAllLines(csv);
            Assert.Equal("U set(V),I set(A),P set(W),U actual(V),I actual(A),P actual(W),Time", lines[0]);
            Assert.Equal("", lines[1]);
            Assert.Equal(((List<float>)Get(g, "list_actual_V")).Count, lines.Length - 2);
            Assert.All(lines.Skip(2), l => Assert.Matches(@"^12\.00V,5\.0A,5000W,5\.00V,5\.0A,25W,\d\d:\d\d:\d\d\.\d{3}$", l));
            // the other format (FORMAT_US=0, UNIT_SHOW=0): ';' between fields, ',' decimals, no units
            Ui.Run(() =>
            {
                GlobalVar.config_format_us = false;
                GlobalVar.set_decimal_and_separator_symbol();
                GlobalVar.config_unit_show = false;
                try { Dialogs.SaveAs = csv = Path.ChangeExtension(csv, ".2.csv"); File.Delete(csv); Click(g, "button_save_data_Click"); }
                finally { GlobalVar.config_format_us = true; GlobalVar.set_decimal_and_separator_symbol(); GlobalVar.config_unit_show = true; }
                g.Close();
                GlobalVar.send_output_command(program.Device, 0);
            });
            lines = File.ReadAllLines(csv);
            Assert.Equal("U set(V);I set(A);P set(W);U actual(V);I actual(A);P actual(W);Time", lines[0]);
            Assert.All(lines.Skip(2), l => Assert.Matches(@"^12,00;5,0;5000;5,00;5,0;25;\d\d:\d\d:\d\d,\d{3}$", l));
        }

        [Fact]
        public void Multi_graph_plots_the_devices_chosen_in_its_device_dialog_and_exports_them()
        {
            int dev = program.Device;
            DeviceOutputOn();
            string csv = Path.Combine(program.DataDir, "graph_multi.csv");
            File.Delete(csv);
            Graph_Dynamic_Multi g = null;
            Ui.Run(() =>
            {
                GlobalVar.mDeviceInfo.set_graph_select(dev, false);
                g = new Graph_Dynamic_Multi();
                g.Show();
                // the device dialog: the user ticks the device and presses OK
                Dialogs.Modal = f =>
                {
                    var grid = (DataGridView)Get(f, "dataGridView_graph");
                    grid.Rows.Cast<DataGridViewRow>().First(r => r.Tag is int && (int)r.Tag == dev).Cells[0].Value = true;
                    Click(f, "button_log_ok_Click");
                };
                Click(g, "button_devices_Click");
                Assert.True(GlobalVar.mDeviceInfo.get_graph_select(dev));
                Click(g, "pictureBox_play_Click");
            });
            var info = ((List<Device_Graph_Info>)Get(g, "device_graph_info_list")).Single(i => i.device_index == dev);
            Ui.WaitFor(() => info.list_actual_V.Count >= 2, 10000);
            Ui.Run(() =>
            {
                Click(g, "pictureBox_stop_Click");
                Dialogs.SaveAs = csv;
                Click(g, "button_save_data_Click");
            });
            // header, date, then a block per sample: one row per chosen device with its serial number and user text
            string[] lines = File.ReadAllLines(csv);
            Assert.Equal("U set,I set,P set,U actual,I actual,P actual,Time,Serial,UserText", lines[0]);
            string device = "," + GlobalVar.mDeviceInfo.getSerialNumber(dev) + "," + GlobalVar.mDeviceInfo.getUserText(dev);
            var rows = lines.Skip(4).Where(l => l != "").ToList();
            Assert.Equal(info.list_actual_V.Count, rows.Count);
            Assert.All(rows, l => Assert.Matches(@"^12\.00V,5\.0A,5000W,5\.00V,5\.0A,25W,\d\d:\d\d:\d\d\.\d{3}" + System.Text.RegularExpressions.Regex.Escape(device) + "$", l));
            Ui.Run(() => { g.Close(); GlobalVar.send_output_command(dev, 0); });
        }

        [Fact]
        public void PI_regulator_sends_the_P_and_I_set_on_its_sliders_to_the_device()
        {
            int dev = program.Device;
            Assert.False(GlobalVar.read_license_key_from_file());       // no licence: P/I editing stays locked at the start
            // variant 0: P 1.00..50.00 (scale 100), I 0.010..1.000 (scale 1000)
            
            Ui.Run(() =>
            {
                var pid = new PID_Regulator(dev);
                // behind the licence, as its Load and the configuration dialog's connect leave it
                new INIHelper(GlobalVar.USER_PUBLIC_DOC + @"\device_info\pi_config.ini").GetAllKeyValues("VARIANT", out GlobalVar.PI_Config_VariantId, out GlobalVar.PI_Config_Setting);
                using (var config = new Configuration_PID(true)) Call(config, "set_pi_config_parameters", dev, (ushort)0);
                if (!GlobalVar.mDeviceInfo.getIsOpen(dev)) GlobalVar.mDeviceInfo.openDevice(dev);
                Call(pid, "pid_refresh_device_general_parameters");
                Call(pid, "pid_refresh_default_ui_display");
                Assert.True((bool)Call(pid, "pid_device_initialization"));
                // the user drags P to 12.50 and I to 0.250
                ((TrackBar)Get(pid, "trackBar_config_p")).Value = 1250;
                ((TrackBar)Get(pid, "trackBar_config_i")).Value = 250;
                Call(pid, "trackBar_config_i_MouseUp", null, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                // read back from the device's regulator block
                Set(pid, "pid_config_value_p_uint", 0u);
                Assert.True((bool)Call(pid, "pid_device_initialization"));
                Assert.Equal(1250u, Get(pid, "pid_config_value_p_uint"));
                Assert.Equal(250u, Get(pid, "pid_config_value_i_uint"));
                Assert.Equal("Current value: 12.5", ((Label)Get(pid, "label_config_p_value")).Text);
                pid.Dispose();
            });
        }

        [Fact]
        public void PI_regulator_Escape_turns_the_output_off()
        {
            DeviceOutputOn();
            Ui.Run(() =>
            {
                using (var pid = new PID_Regulator(program.Device))
                    Call(pid, "PID_Regulator_KeyDown", pid, new KeyEventArgs(Keys.Escape));
            });
            Assert.Equal("Device output is off!", Dialogs.Messages.Last());
            Ui.WaitFor(() => !GlobalVar.mDeviceInfo.getOutput(program.Device), 5000);
        }

        /// <summary>
        /// The battery simulator or PI regulator as the program starts it (its window for device 0) with a second
        /// stand-in of class_id: its configuration dialog, pointed at that stand-in by cmd.ini, connects (and is
        /// closed if it refuses). check gets the window; returns the message box texts.
        /// </summary>
        List<string> StartWithConfiguration(int class_id, Func<Form> create, Action<Form> check)
        {
            var cmd = new INIHelper(Path.Combine(program.DataDir, "device_info", "cmd.ini"));
            cmd.Write("SETUP", "IP_ADDRESS", "127.0.0.2");
            cmd.Write("SETUP", "PORT_NUMBER", program.Port.ToString());
            int shown = Dialogs.Messages.Count;
            program.WithSecondDevice(class_id, _ => Ui.Run(() =>
            {
                Dialogs.Modal = f => { Click(f, "button_config_connect_Click"); if (f.Visible) f.Close(); };
                using (var form = create()) { form.Show(); check(form); form.Close(); }
                // the dialog replaced the device list that Main_Win lists: its rows go too, for its next search
                while (GlobalVar.listView_device_g.Items.Count > 1) GlobalVar.listView_device_g.Items.RemoveAt(1);
            }));
            return Dialogs.Messages.Skip(shown).ToList();
        }

        [Fact]
        public void Battery_simulator_configuration_takes_a_PSB_device_and_the_start_stops_at_the_dongle_check()
        {
            var texts = StartWithConfiguration(32, () => new Battery_Simulator(0), bs =>
            {
                Assert.Equal(32, GlobalVar.mDeviceInfo.getClassID(0));
                Click(bs, "pictureBox_battery_simu_start_Click");
            });
            // the dongle check at its start, then at Start
            Assert.Equal(new[] { GlobalVar.language_bs_license_not_valid, GlobalVar.language_bs_license_not_valid }, texts);
        }

        [Fact]
        public void PI_regulator_configuration_takes_a_10K_device_and_the_licence_keeps_P_and_I_locked()
        {
            var texts = StartWithConfiguration(73, () => new PID_Regulator(0), pid =>
            {
                Assert.Equal(73, GlobalVar.mDeviceInfo.getClassID(0));
                Assert.False(((GroupBox)Get(pid, "groupBox_config_p_i")).Enabled);
            });
            Assert.Equal("Please get a valid license for PI Configurator!", texts.First());
        }

        /// <summary>Answers the program's modal dialogs: message boxes are closed (their texts kept), a file dialog saves as SaveAs.</summary>
        static class Dialogs
        {
            public static readonly List<string> Messages = new List<string>();
            public static string SaveAs;
            /// <summary>Answers another modal form (once).</summary>
            public static Action<Form> Modal;
            static Timer timer;

            public static void Start() => Ui.Run(() =>
            {
                timer = new Timer { Interval = 100 };
                timer.Tick += (s, e) => Answer();
                timer.Start();
            });

            public static void Stop() => Ui.Run(() => { timer.Dispose(); SaveAs = null; Modal = null; });

            static void Answer()
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    string type = f.GetType().Name;
                    if (type == "MessageBoxForm")
                    {
                        Messages.Add((string)f.GetType().GetField("msgbox_text", Any).GetValue(f));
                        f.Close();
                    }
                    else if (type == "DialogForm" && SaveAs != null)
                    {
                        var dialog = f.GetType().GetField("owner", Any).GetValue(f);
                        ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Any).GetValue(dialog)).Text = SaveAs;
                        SaveAs = null;
                        var save = (Button)typeof(FileDialog).GetField("openSaveButton", Any).GetValue(dialog);
                        f.BeginInvoke((Action)save.PerformClick);      // outside this tick, so its own prompts get answered
                    }
                    else if (f.Modal && Modal != null && type != "DialogForm")
                    {
                        var answer = Modal;
                        Modal = null;
                        f.BeginInvoke((Action)(() => answer(f)));
                    }
                }
            }
        }

        [Fact]
        public void Live_graph_export_keeps_every_sample_with_its_time_once_the_chart_buffer_is_full()
        {
            int dev = program.Device;
            string csv = Path.Combine(program.DataDir, "graph_long.csv");
            File.Delete(csv);
            Graph_Dynamic g = null;
            DateTime start = DateTime.MinValue;
            int before = 0, after = 0;
            double interval = 0;
            Ui.Run(() =>
            {
                if (!GlobalVar.mDeviceInfo.getIsOpen(dev)) GlobalVar.mDeviceInfo.openDevice(dev);
                GlobalVar.mDeviceInfo.setIsShow(dev, true);
                g = new Graph_Dynamic(dev);
                g.Show();
                Click(g, "pictureBox_play_Click");
                // a tick 20100 intervals late stores every missed sample: more than the chart's 20000
                interval = ((Timer)Get(g, "dataRateTimer")).Interval;
                start = DateTime.Now.AddMilliseconds(-20100 * interval);
                Set(g, "nextDataTime", start);
                before = ((List<float>)Get(g, "list_actual_V")).Count;
                Call(g, "dataRateTimer_Tick", null, EventArgs.Empty);
                after = ((List<float>)Get(g, "list_actual_V")).Count;
                Click(g, "pictureBox_stop_Click");
                Dialogs.SaveAs = csv;
                Click(g, "button_save_data_Click");
                g.Close();
            });
            Assert.True(after - before >= 20100);
            string[] rows = File.ReadAllLines(csv).Skip(2).ToArray();
            Assert.Equal(after, rows.Length);
            Assert.EndsWith("," + start.ToString("HH:mm:ss.fff"), rows[before]);
            Assert.EndsWith("," + start.AddMilliseconds((after - 1 - before) * interval).ToString("HH:mm:ss.fff"), rows[after - 1]);
        }

        [Fact]
        public void Multi_graph_export_keeps_every_sample_with_its_time_once_the_chart_buffer_is_full()
        {
            int dev = program.Device;
            string csv = Path.Combine(program.DataDir, "graph_multi_long.csv");
            File.Delete(csv);
            Graph_Dynamic_Multi g = null;
            Device_Graph_Info info = null;
            DateTime start = DateTime.MinValue;
            int before = 0, after = 0;
            double interval = 0;
            Ui.Run(() =>
            {
                if (!GlobalVar.mDeviceInfo.getIsOpen(dev)) GlobalVar.mDeviceInfo.openDevice(dev);
                GlobalVar.mDeviceInfo.setIsShow(dev, true);
                GlobalVar.mDeviceInfo.set_graph_select(dev, true);     // ticked in the device dialog
                g = new Graph_Dynamic_Multi();
                g.Show();
                Click(g, "pictureBox_play_Click");
                info = ((List<Device_Graph_Info>)Get(g, "device_graph_info_list")).Single(i => i.device_index == dev);
                // a tick 20100 intervals late stores every missed sample: more than the chart's 20000
                interval = ((Timer)Get(g, "dataRateTimer")).Interval;
                start = DateTime.Now.AddMilliseconds(-20100 * interval);
                Set(g, "nextDataTime", start);
                before = info.list_actual_V.Count;
                Call(g, "dataRateTimer_Tick", null, EventArgs.Empty);
                after = info.list_actual_V.Count;
                Click(g, "pictureBox_stop_Click");
                Dialogs.SaveAs = csv;
                Click(g, "button_save_data_Click");
                g.Close();
            });
            Assert.True(after - before >= 20100);
            var rows = File.ReadAllLines(csv).Skip(4).Where(l => l != "").ToList();
            Assert.Equal(after, rows.Count);
            string device = "," + GlobalVar.mDeviceInfo.getSerialNumber(dev) + "," + GlobalVar.mDeviceInfo.getUserText(dev);
            Assert.EndsWith("," + start.ToString("HH:mm:ss.fff") + device, rows[before]);
            Assert.EndsWith("," + start.AddMilliseconds((after - 1 - before) * interval).ToString("HH:mm:ss.fff") + device, rows[after - 1]);
        }

        [Fact]
        public void Multi_graph_keeps_every_device_in_step_with_the_time_axis_once_the_chart_buffer_is_full()
        {
            program.WithSecondDevice(66, d =>
            {
                Device_Graph_Info second = null;
                int switched = 0;
                double before = 0;
                Ui.Run(() =>
                {
                    var g = new Graph_Dynamic_Multi();
                    g.Show();
                    Click(g, "pictureBox_play_Click");
                    second = ((List<Device_Graph_Info>)Get(g, "device_graph_info_list")).Single(i => i.device_index == d);
                    double interval = ((Timer)Get(g, "dataRateTimer")).Interval;
                    // a late tick fills the chart almost to its 20000 samples
                    Set(g, "nextDataTime", DateTime.Now.AddMilliseconds(-19990 * interval));
                    Call(g, "dataRateTimer_Tick", null, EventArgs.Empty);
                    switched = (int)Get(g, "currentIndex");
                    before = second.dataSeriesVoltageSet[switched - 1];
                    // the second device is set to 10 V; the next late tick goes past 20000 and the chart drops its oldest 1001
                    GlobalVar.mDeviceInfo.openDevice(d);
                    GlobalVar.send_remote_command(d, 0xFF00);
                    GlobalVar.write_single_register(d, GlobalVar.RealValueToPercentValue(10f, 40f), 500);
                    GlobalVar.mDeviceInfo.read_device_status_preset_actual(d);
                    Set(g, "nextDataTime", DateTime.Now.AddMilliseconds(-100 * interval));
                    Call(g, "dataRateTimer_Tick", null, EventArgs.Empty);
                    Click(g, "pictureBox_stop_Click");
                    g.Close();
                    GlobalVar.send_remote_command(d, 0);
                    GlobalVar.mDeviceInfo.closeDevice(d);
                });
                Assert.NotEqual(10, before, 1);
                Assert.Equal(before, second.dataSeriesVoltageSet[switched - 1001 - 1], 1);
                Assert.Equal(10, second.dataSeriesVoltageSet[switched - 1001], 1);
            });
        }
    }
}
