using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Easy_Power;
using Xunit;

namespace Easy_Power.Tests
{
    /// <summary>The device layer: search and identification, the status poll, set values, a lost device,
    /// Modbus compliance, the SCPI fallback, and the frame and scaling rules they rest on.</summary>
    [Collection("program")]
    public class DeviceLayerTests
    {
        readonly ProgramFixture program;
        public DeviceLayerTests(ProgramFixture program) { this.program = program; }

        static DeviceInfo Dev => GlobalVar.mDeviceInfo;
        int D => program.Device;

        /// <summary>A frame as the program writes it: the bytes, then the CRC filled in by modbus_crc16.</summary>
        static byte[] Frame(params byte[] body)
        {
            var f = new byte[body.Length + 2];
            body.CopyTo(f, 0);
            GlobalVar.modbus_crc16(f, body.Length);
            return f;
        }

        /// <summary>A second stand-in on a free port, with its own serial number (else the search skips it as
        /// already listed), set up over the program's SocketClient by `setup`.</summary>
        static (Process, int) SecondDevice(string serial, Action<SocketClient> setup = null)
        {
            int port = ProgramFixture.FreePort();
            var p = ProgramFixture.StartDevice(port);
            Ui.Run(() =>
            {
                var c = new SocketClient();
                Assert.True(c.Connect("127.0.0.1", port));
                var text = new byte[47];
                new byte[] { 0, 0x10, 0, 151, 0, 20, 40 }.CopyTo(text, 0);
                Encoding.ASCII.GetBytes(serial).CopyTo(text, 7);
                Assert.NotNull(c.sendMOBUSCommand(Frame(text)));
                setup?.Invoke(c);
                c.Disconnect();
            });
            return (p, port);
        }

        /// <summary>The LAN search (as SearchWinForm runs it) pointed at port; returns the message box texts.</summary>
        static System.Collections.Generic.List<string> Search(int port, DialogResult answer = DialogResult.OK)
        {
            int net_port = GlobalVar.NetPort;
            try
            {
                GlobalVar.NetPort = port;
                return MainUi.Answering(() => new SearchForDevice().NETSearch(), answer: answer);
            }
            finally { GlobalVar.NetPort = net_port; }
        }

        static void Remove(int index) => Ui.Run(() => { Dev.closeDevice(index); Dev.deleteDevice(index); });

        void Open() => Ui.Run(() => { if (!Dev.getIsOpen(D)) Dev.openDevice(D); });
        void Reg(int address, double value, double nominal) => Assert.True(Ui.Run(() => GlobalVar.write_single_register(D, GlobalVar.RealValueToPercentValue(value, nominal), (ushort)address)));
        void Coil(int address, bool on) => Assert.True(Ui.Run(() => GlobalVar.write_single_coil(D, (ushort)(on ? 0xFF00 : 0), (ushort)address)));

        [Fact]
        public void The_search_identifies_a_new_device_and_reads_its_nominal_values()
        {
            var (p, port) = SecondDevice("2000000002");
            try
            {
                Search(port);
                Assert.Equal(2, Dev.DeviceCount());
                Assert.Equal(66, Dev.getClassID(1));
                Assert.Equal(new[] { "Stand-in", "PSI 9040 3U", "2000000002", "LAN stand-in", "V2.10", "V3.02", "V1.10", "127.0.0.1" },
                    Ui.Run(() => new[] { Dev.getManufacturer(1), Dev.getModelName(1), Dev.getSerialNumber(1), Dev.getUserText(1),
                                         Dev.getFWVersion_HMI(1), Dev.getFWVersion_KE(1), Dev.getFWVersion_LT(1), Dev.getIpAddrSearch(1) }));
                Assert.Equal(new[] { 40f, 120f, 5000f, 10f, 0.02f },
                    Ui.Run(() => new[] { Dev.getNominalVoltage(1), Dev.getNominalCurrent(1), Dev.getNominalPower(1), Dev.getNominalResistanceMax(1), Dev.getNominalResistanceMin(1) }));
                // the 7-byte (old layout) reply to coil 10013: compliance supported, off
                Assert.True(Dev.getModbusComplianceSupport(1));
                Assert.False(Dev.getModbusComplianceEnable(1));
                Assert.False(Dev.getIsOpen(1));    // the search closes it again
            }
            finally { Remove(1); p.Kill(); }
        }

        /// <summary>A device that has Modbus compliance on answers the coil read only in the standard layout:
        /// the search marks it, and from then on the program sends unit address 1 and reads coils the new way.</summary>
        [Fact]
        public void A_device_in_Modbus_compliance_mode_is_spoken_to_with_unit_address_1()
        {
            var (p, port) = SecondDevice("3000000003", c => Assert.NotNull(c.sendMOBUSCommand(Frame(0, 5, 0x27, 0x1D, 0xFF, 0))));
            try
            {
                Search(port);
                Assert.True(Dev.getModbusComplianceSupport(1) && Dev.getModbusComplianceEnable(1));
                Assert.Equal(40f, Dev.getNominalVoltage(1));    // read with unit address 1
                var reply = Ui.Run(() =>
                {
                    Dev.openDevice(1);
                    GlobalVar.send_remote_command(1, 0xFF00);
                    return Dev.sendMOBUSCommand(1, Frame(0, 1, 0x01, 0x92, 0, 1));    // coil 402
                });
                Assert.Equal(new byte[] { 1, 1, 2, 0xFF, 0 }, reply.Take(5));  // the device's echo of address 1, in the old layout
                Ui.Run(() => Dev.read_device_status_preset_actual(1));
                Assert.True(Dev.getRemoteMode(1));
            }
            finally { Remove(1); p.Kill(); }
        }

        /// <summary>The class-id read gets no reply from a device with Modbus off: the search asks over SCPI, the
        /// user is asked, and on Yes Modbus is turned on and the device is added; on No it is skipped.</summary>
        [Fact]
        public void A_device_with_Modbus_off_is_found_over_SCPI_and_added_once_the_user_turns_Modbus_on()
        {
            var (p, port) = SecondDevice("4000000004", c => c.sendSCPICommand("SYSTEM:COMMUNICATE:PROTOCOL:MODBUS DISABLE"));
            try
            {
                var texts = Search(port, DialogResult.No);
                Assert.Equal(GlobalVar.language_search_modbus_disable + " 127.0.0.1" + Environment.NewLine + GlobalVar.language_search_ask_modbus_enable, texts.Single());
                Assert.Equal(1, Dev.DeviceCount());

                Assert.Single(Search(port, DialogResult.Yes));
                Assert.Equal(2, Dev.DeviceCount());
                Assert.Equal("4000000004", Dev.getSerialNumber(1));
                Assert.Equal(120f, Dev.getNominalCurrent(1));
            }
            finally { Remove(1); p.Kill(); }
        }

        /// <summary>A voltage set and read back through the program's own DeviceInfo calls returns the stand-in's values.</summary>
        [Fact]
        public void A_set_voltage_is_read_back_through_DeviceInfo()
        {
            Open();
            Reg(500, 12.34, 40);
            Ui.Run(() => Dev.read_device_preset(D));
            Assert.Equal(12.34f, Dev.getPresetVoltage(D));
            Assert.Equal("12.34 V", Ui.Run(() => Dev.sendSCPICommand(D, "VOLT?")).Trim());   // the stand-in's own answer
            Reg(500, 0, 40);
        }

        [Fact]
        public void The_status_poll_decodes_remote_output_mode_and_scales_the_actual_values()
        {
            Open();
            try
            {
                GlobalVar.send_remote_command(D, 0xFF00);
                Reg(500, 10, 40); Reg(501, 5, 120);
                Ui.Run(() => GlobalVar.send_output_command(D, 0xFF00));
                Ui.Run(() => Dev.read_all_device_status(D));
                Assert.True(Dev.getRemoteMode(D) && Dev.getOutput(D) && !Dev.getError(D));
                Assert.Equal(6, Dev.getAccessMode(D));
                Assert.Equal(2, Dev.getDeviceMode(D));     // CC: the 5 A limit holds 5 V on the 1 ohm load
                Assert.Equal(new[] { 5f, 5f, 25f }, new[] { Dev.getActualVoltage(D), Dev.getActualCurrent(D), Dev.getActualPower(D) });
            }
            finally { Reset(); }
        }

        void Reset()
        {
            Ui.Run(() => GlobalVar.send_output_command(D, 0));
            Coil(409, false); Coil(403, false);
            Reg(500, 0, 40); Reg(501, 120, 120); Reg(502, 5000, 5000); Reg(503, 0, 10);
            Assert.True(Ui.Run(() => GlobalVar.write_single_register(D, 57671, 550)));
            Ui.Run(() => { GlobalVar.send_ack_alarm_command(D, 0xFF00); GlobalVar.send_remote_command(D, 0); });
        }

        // ---- rules ----

        [Fact]
        public void Frames_CRC_reply_lengths_and_the_coil_reply_conversion()
        {
            Assert.Equal(new byte[] { 0x85, 0xDB }, Frame(0, 3, 0, 0, 0, 1).Skip(6));
            Assert.Equal(new byte[] { 0x55, 0xD5 }, Frame(0, 3, 0x01, 0xF9, 0, 5).Skip(6));
            Assert.Equal(new byte[] { 0x66, 0xA9 }, Frame(0, 1, 0x27, 0x1D, 0, 1).Skip(6));
            Assert.Equal(new byte[] { 0x4C, 0x0B }, Frame(0, 1, 0x01, 0x97, 0, 1).Skip(6));

            Assert.Equal(15, GlobalVar.get_device_ack_len(Frame(0, 3, 0x01, 0xF9, 0, 5)));    // 3 + 2 a register + 2
            Assert.Equal(7, GlobalVar.get_device_ack_len(Frame(0, 1, 0x27, 0x1D, 0, 1)));     // 2 bytes a coil
            Assert.Equal(8, GlobalVar.get_device_ack_len(Frame(0, 5, 0x01, 0x92, 0xFF, 0)));
            Assert.Equal(8, GlobalVar.get_device_ack_len(Frame(0, 6, 0x01, 0xF4, 0x12, 0x34)));
            Assert.Equal(8, GlobalVar.get_device_ack_len(Frame(0, 0x10, 0, 151, 0, 20, 40)));
            Assert.Equal(0, GlobalVar.get_device_ack_len(null));

            // a standard 1-coil reply (one data byte, bit 0) in the old two-byte layout the callers read
            var old = new byte[7];
            GlobalVar.read_coil_convert_to_old_protocol(Frame(1, 1, 1, 1), old);
            Assert.Equal(Frame(1, 1, 2, 0xFF, 0), old);
            GlobalVar.read_coil_convert_to_old_protocol(Frame(1, 1, 1, 0), old);
            Assert.Equal(Frame(1, 1, 2, 0, 0), old);
        }

        [Fact]
        public void Replies_an_exception_a_wrong_CRC_or_a_wrong_echo_are_failures()
        {
            Open();
            // the device refuses a write to the status it computes (505): exception reply 0x86
            Assert.False(Ui.Run(() => GlobalVar.write_single_register(D, 1, 505)));
            Assert.Equal(0x83, Ui.Run(() => Dev.sendMOBUSCommand(D, Frame(0, 3, 0x01, 0xF9, 0, 200)))[1]);   // too many registers

            var check = typeof(DeviceDetailInfo).GetMethod("check_ack_correct", BindingFlags.NonPublic | BindingFlags.Instance);
            Func<byte[], byte[], bool> ack = (tx, rx) => (bool)check.Invoke(new DeviceDetailInfo(), new object[] { "", "", tx, rx });
            byte[] read = Frame(0, 3, 0, 0, 0, 1), write = Frame(0, 6, 0x01, 0xF4, 0x12, 0x34);
            Assert.True(ack(read, Frame(0, 3, 2, 0, 66)));
            var bad_crc = Frame(0, 3, 2, 0, 66); bad_crc[5] ^= 1;
            Assert.False(ack(read, bad_crc));
            Assert.False(ack(read, Frame(0, 3, 4, 0, 66, 0, 0)));     // byte count for 2 registers
            Assert.False(ack(read, Frame(1, 3, 2, 0, 66)));           // another unit address
            Assert.True(ack(write, write));
            Assert.False(ack(write, Frame(0, 6, 0x01, 0xF4, 0x12, 0x35)));
            Assert.False(ack(read, null));
        }

        [Fact]
        public void Scaling_0xCCCC_is_100_percent_of_nominal_capped_at_125_percent()
        {
            Assert.Equal(0, GlobalVar.RealValueToPercentValue(0, 40));
            Assert.Equal(0xCCCC, GlobalVar.RealValueToPercentValue(40, 40));
            Assert.Equal(0x6666, GlobalVar.RealValueToPercentValue(20, 40));
            Assert.Equal(65535, GlobalVar.RealValueToPercentValue(50, 40));     // 125 %
            Assert.Equal(65535, GlobalVar.RealValueToPercentValue(60, 40));     // above: capped, not wrapped
            Assert.Equal(0, GlobalVar.RealValueToPercentValue(10, 0));
            Assert.Equal(0.0, GlobalVar.PercentValueToRealValue(0, 40));
            Assert.Equal(40.0, GlobalVar.PercentValueToRealValue(0xCCCC, 40));
            Assert.Equal(50.0, GlobalVar.PercentValueToRealValue(65535, 40), 3);

            // shown with the decimals the nominal value calls for
            Assert.Equal("12.35", GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Voltage, 40, 12.3456f));
            Assert.Equal("5.0", GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Current, 120, 5f));
            Assert.Equal("25", GlobalVar.get_string_with_right_digit_point(GlobalVar.Output_Type.Power, 5000, 25.4f));
        }

        /// <summary>Each group of the status word: access mode and remote, config, output, regulation mode, alarm.</summary>
        [Fact]
        public void Status_word_each_bit_group_is_decoded()
        {
            Open();
            Func<string> status = () => Ui.Run(() =>
            {
                Dev.read_device_status_preset_actual(D);
                return $"{Dev.getAccessMode(D)} {Dev.getRemoteMode(D)} {Dev.getConfigMode(D)} {Dev.getOutput(D)} {Dev.getDeviceMode(D)} {Dev.getError(D)}";
            });
            try
            {
                Reset();
                Assert.Equal("0 False False False 4 False", status());
                Ui.Run(() => GlobalVar.send_remote_command(D, 0xFF00));
                Coil(403, true);
                Assert.Equal("6 True True False 4 False", status());
                Coil(403, false);
                Reg(500, 10, 40);
                Ui.Run(() => GlobalVar.send_output_command(D, 0xFF00));
                Assert.Equal("6 True False True 0 False", status());     // CV
                Coil(409, true); Reg(503, 1, 10);
                Assert.Equal("6 True False True 1 False", status());     // CR: 10 V over 1 + 1 ohm
                Coil(409, false); Reg(502, 16, 5000);
                Assert.Equal("6 True False True 3 False", status());     // CP
                Reg(550, 2, 40);                                          // OVP under the actual 4 V
                Assert.Equal("6 True False False 4 True", status());     // alarm, output off
                Ui.Run(() => GlobalVar.send_ack_alarm_command(D, 0xFF00));
                Assert.Equal("6 True False False 4 False", status());
            }
            finally { Reset(); }
        }

        /// <summary>The stand-in stops answering: the poll gives up, DisconnectEvent is raised and the main window
        /// removes the device from its list.</summary>
        [Fact]
        public void A_device_that_stops_answering_is_removed_from_the_device_list()
        {
            var (p, port) = SecondDevice("5000000005");
            bool shown = Dev.getIsShow(D);
            try
            {
                Ui.Run(() => Dev.setIsShow(D, false));     // no device window open: the list entry is removed, not marked red
                Search(port);
                Ui.Run(() => { MainUi.Call(program.MainWin, "add_device_to_listview"); Dev.openDevice(1); });
                Assert.Equal(3, Ui.Run(() => GlobalVar.listView_device_g.Items.Count));
                Assert.True(Ui.Run(() => Dev.getEnable(1) && Dev.getIsOpen(1)));
                p.Kill();
                Ui.WaitFor(() => Dev.DeviceCount() == 1 && GlobalVar.listView_device_g.Items.Count == 2, 15000);
                Assert.Equal("1000000001", Dev.getSerialNumber(D));
            }
            finally
            {
                Ui.Run(() => { if (GlobalVar.listView_device_g.Items.Count > 2) GlobalVar.listView_device_g.Items.RemoveAt(2); });
                if (Dev.DeviceCount() > 1) Remove(1);
                Ui.Run(() => Dev.setIsShow(D, shown));
                try { p.Kill(); } catch { }
            }
        }

        /// <summary>The device's current limit is lowered to 55 A while a sequence runs, so it refuses the next step's
        /// 60 A: the sequence stops there with its command error set (Sequence_Log then shows the communication
        /// error), not going on as if the step were set, nor hanging as running.</summary>
        [Fact]
        public void A_sequence_step_the_device_refuses_stops_the_sequence_with_a_command_error()
        {
            string seq = Path.Combine(program.DataDir, "seq_refused_" + Guid.NewGuid().ToString("N").Substring(0, 6) + ".csv");
            File.WriteAllText(seq, "Step;Comment;U set;I set;P set;Output;Hour;Minute;Second;Millisecond\n"
                + "1;a;10;50;500;ON;0;0;0;500\n2;b;10;60;500;ON;0;0;0;500\n3;c;20;50;500;ON;0;0;0;500\n");
            Open();
            try
            {
                var s = new SeqLogParameter { seq_file_name = seq };
                Ui.Run(() => { foreach (int type in new[] { 0, 1, 3, 17 }) Dev.seqlog_set_one_parameter(D, type, s); });   // file; no repeat, no R, no log
                Assert.Equal(0, Ui.Run(() => Dev.check_sequence_file(D, seq)));     // as Sequence_Log checks it before the start
                Assert.True(Ui.Run(() => Dev.start_sequencing(D)));
                Assert.True(Ui.Run(() => GlobalVar.write_single_register(D, GlobalVar.RealValueToPercentValue(55, 120), 9002)));  // I max limit
                Ui.WaitFor(() => !Dev.device_get_seqlog_structure(D).seq_is_running, 5000);
                Assert.True(Dev.device_get_seqlog_structure(D).seq_cmd_error);
                Ui.Run(() => Dev.read_device_preset(D));
                Assert.Equal(new[] { 10f, 50f }, new[] { Dev.getPresetVoltage(D), Dev.getPresetCurrent(D) });   // step 3 not sent
            }
            finally
            {
                Ui.Run(() => { if (Dev.device_get_seqlog_structure(D).seq_is_running) Dev.stop_sequencing(D); });
                Assert.True(Ui.Run(() => GlobalVar.write_single_register(D, 0xCCCC, 9002)));
                Reset();
            }
        }

        /// <summary>The fuel cell table for plain points (Uoc 38 V, 30 V at 10 A, 10 V at 45 A, Isc 50 A) is computed
        /// and runs through them.</summary>
        [Fact]
        public void The_fuel_cell_table_is_computed_through_the_entered_points()
        {
            var fc = new FgFcParameters { uoc = 38, u2 = 30, i2 = 10, u3 = 10, i3 = 45, isc = 50 };
            var u16 = new ushort[4096];
            var table = new double[4096];
            Assert.True(Ui.Run(() =>
            {
                for (int type = 0; type <= 5; type++) Dev.fg_fc_table_set_one_sequence_parameter(D, type, fc);
                return Dev.fg_fc_table_do_calculation(D, u16, table);
            }));
            Func<double, int> at = i => (int)Math.Round(i * 4096 / 150.0);     // 4096 current steps up to 1.25 x 120 A
            Assert.InRange(table[0], 37.9, 38.1);
            Assert.InRange(table[at(10)], 29, 31);
            Assert.InRange(table[at(45)], 9, 11);
        }
    }
}
