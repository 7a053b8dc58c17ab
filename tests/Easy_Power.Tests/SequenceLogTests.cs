using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Easy_Power;
using Xunit;

namespace Easy_Power.Tests
{
    [Collection("program")]
    public class SequenceLogTests
    {
        readonly ProgramFixture program;
        public SequenceLogTests(ProgramFixture program) { this.program = program; }

        // columns: step; comment; U; I; P; output; h; m; s; ms
        const string Header = "Step;Comment;U set;I set;P set;Output;Hour;Minute;Second;Millisecond\n";
        const string Good = Header + "1;a;10;50;500;ON;0;0;1;0\n2;b;20;50;500;ON;0;0;1;0\n3;c;0;0;0;OFF;0;0;0;500\n";

        string NewFile(string name, string text = "")
        {
            string path = Path.Combine(program.DataDir, name + "_" + Guid.NewGuid().ToString("N").Substring(0, 6) + ".csv");
            File.WriteAllText(path, text);
            return path;
        }

        string IniPath => Ui.Run(() => GlobalVar.USER_PUBLIC_DOC + @"\seqlog\ini\" + GlobalVar.mDeviceInfo.getModelName(St.Dev) + "-"
                                       + GlobalVar.mDeviceInfo.getSerialNumber(St.Dev) + ".ini");

        Sequence_Log OpenSeqLog()
        {
            var f = St.Open<Sequence_Log>(program, 3, "mSequence_Log");
            Ui.WaitFor(() => f.Visible);
            return f;
        }

        static SeqLogParameter State() => Ui.Run(() => GlobalVar.mDeviceInfo.device_get_seqlog_structure(St.Dev));

        /// <summary>Opens the options dialog from Sequence_Log (modal) and hands it to job; the UI thread runs the dialog meanwhile.</summary>
        static void Options(Sequence_Log f, Action<Seq_Log_Options> job)
        {
            Ui.Run(() => f.BeginInvoke(new Action(() => St.Call(f, "button_options_Click", null, EventArgs.Empty))));
            Ui.WaitFor(() => Application.OpenForms.OfType<Seq_Log_Options>().Any(o => o.Visible));
            job(Ui.Run(() => Application.OpenForms.OfType<Seq_Log_Options>().First()));
            Ui.WaitFor(() => !Application.OpenForms.OfType<Seq_Log_Options>().Any());
        }

        [Fact]
        public void Options_store_the_sequence_file_log_file_and_interval_and_Sequence_Log_takes_them()
        {
            string seq = NewFile("seq", Good), log = Path.Combine(program.DataDir, "log_" + Guid.NewGuid().ToString("N") + ".csv");
            var f = OpenSeqLog();
            try
            {
                Options(f, o =>
                {
                    St.Answer(() => St.Call(o, "button_seq_open_Click", null, EventArgs.Empty), file: seq);
                    St.Answer(() => St.Call(o, "button_log_new_Click", null, EventArgs.Empty), file: log);
                    Ui.Run(() =>
                    {
                        St.F<NumericUpDown>(o, "numericUpDown_sec").Value = 0;
                        St.F<NumericUpDown>(o, "numericUpDown_ms").Value = 300;
                        St.F<CheckBox>(o, "checkBox_start_log_with_seq").Checked = true;
                    });
                    St.Click(o, "button_log_ok_Click");
                });
                var ini = new INIHelper(IniPath);
                Assert.Equal(seq, ini.Read("Sequencing", "Sequencing_Path"));
                Assert.Equal(log, ini.Read("Logging", "Logging_Path"));
                Assert.Equal("300", ini.Read("Logging", "Logging_Interval_MS"));
                Assert.Equal("1", ini.Read("Logging", "Start_Log_With_Seq"));
                Assert.Equal(300, St.F<int>(f, "logging_interval"));
                Assert.True(Ui.Run(() => St.F<Button>(f, "button_start_seq").Enabled && St.F<Button>(f, "button_start_log").Enabled));
            }
            finally { St.Close(f); }
        }

        [Fact]
        public void Sequence_runs_on_the_device_in_order_and_the_log_records_the_actual_values_at_the_interval_until_stop()
        {
            string seq = NewFile("seq", Good), log = NewFile("log");
            var ini = new INIHelper(IniPath);   // as the options dialog leaves it
            ini.Write("Sequencing", "Sequencing_Path", seq);
            ini.Write("Sequencing", "Sequencing_Repetition", "0");
            ini.Write("Logging", "Logging_Path", log);
            ini.Write("Logging", "Logging_Interval_MS", "200");
            ini.Write("Logging", "Logging_File_Overwrite", "1");
            ini.Write("Logging", "Start_Log_With_Seq", "1");
            ini.Write("Logging", "Stop_Log_With_Seq", "1");
            ini.Write("Logging", "Logging_Time_Stamp_Format", "0");
            var f = OpenSeqLog();
            try
            {
                St.Click(f, "button_start_seq_Click");
                Assert.True(St.Coil(402) && St.Coil(405));
                Assert.Equal(St.Raw(10, 40), St.Reg(500));
                Ui.WaitFor(() => !State().seq_is_running && !State().log_is_running, 8000);
                Assert.Equal(0, St.Reg(500));
                Assert.False(St.Coil(405));
                Assert.False(St.Coil(402));   // remote given back at the end

                // the log: U set, U actual, I set, I actual, ... Output, Device mode, Error, Time
                var rows = File.ReadAllLines(log).Skip(1).Where(l => l != "").Select(l => l.Split(GlobalVar.config_separate_symbol[0])).ToList();
                var times = rows.Select(r => DateTime.ParseExact(r.Last(), "dd.MM.yyyy HH:mm:ss.fff", CultureInfo.InvariantCulture)).ToList();
                Assert.InRange(times.Zip(times.Skip(1), (a, b) => (b - a).TotalMilliseconds).Average(), 150, 300);
                var u = rows.Select(r => r[0] + "/" + r[1]).Distinct().ToList();   // U set / U actual (1 ohm, 50 A: CV)
                Assert.True(u.IndexOf("10.00V/10.00V") >= 0 && u.IndexOf("10.00V/10.00V") < u.IndexOf("20.00V/20.00V"), string.Join(" ", u));
                DateTime at10 = times[rows.FindIndex(r => r[0] == "10.00V")], at20 = times[rows.FindIndex(r => r[0] == "20.00V")];
                Assert.InRange((at20 - at10).TotalMilliseconds, 700, 1300);   // the first row holds 1 s
                Assert.Equal("0.00V", rows.Last()[0]);

                // started again and stopped by the same button
                St.Click(f, "button_start_seq_Click");
                Assert.True(State().seq_is_running);
                St.Click(f, "button_start_seq_Click");
                Assert.False(State().seq_is_running || State().log_is_running);
                Assert.False(St.Coil(402));
            }
            finally { St.Close(f); }
        }

        [Fact]
        public void A_bad_sequence_file_shows_Seq_File_Error_with_its_errors_and_cannot_be_started()
        {
            string bad = NewFile("bad", Header + "1;a;50;5;500;ON;0;0;1;0\n2;b;10;5;500;on;0;0;1;0\n");
            var f = OpenSeqLog();
            try
            {
                Options(f, o =>
                {
                    var shown = St.Answer(() => St.Call(o, "button_seq_open_Click", null, EventArgs.Empty), file: bad);
                    string errors = Assert.Single(shown);
                    Assert.Contains("1: U set (V)", errors);
                    Assert.Contains("2: Output/Input", errors);
                    Assert.Equal(GlobalVar.language_seq_file_not_valid, St.Text(o, "label_Seq_file_check_result"));
                    St.Click(o, "button_seq_ok_Click");
                });
                Assert.False(Ui.Run(() => St.F<Button>(f, "button_start_seq").Enabled));
            }
            finally { St.Close(f); }
        }

        [Fact]
        public void Sequence_file_check_error_cases()
        {
            Func<string, int> check = text => Ui.Run(() => GlobalVar.mDeviceInfo.check_sequence_file(St.Dev, text == null ? Path.Combine(program.DataDir, "none.csv") : NewFile("chk", text)));
            Func<string> errors = () => string.Join("|", Ui.Run(() => GlobalVar.mDeviceInfo.get_sequence_file_error_list(St.Dev)));

            Assert.Equal(0, check(Good));
            Assert.Equal(1, check(null));                                         // no file
            Assert.Equal(3, check(Header + "1;a;10;5\n"));                       // too few columns
            Assert.Equal(6, check(Header + "1;a;10;5;500;ON;0;0;0;150\n"));      // under 200 ms: a warning only
            Assert.Equal(0, check(Header + "1;a;;;;OFF;0;0;0;200\n\nnot;read\n"));   // empty set values are kept; a blank line ends the file
            Assert.Equal(4, check(Header +
                "1;a;40.1;5;500;ON;0;0;1;0\n" +      // U over nominal
                "2;a;10;-1;500;ON;0;0;1;0\n" +       // I negative
                "3;a;10;5;5001;ON;0;0;1;0\n" +       // P over nominal
                "4;a;10;5;500;On;0;0;1;0\n" +        // output neither ON nor OFF
                "5;a;10;5;500;ON;100;60;60;901\n" +  // hour, minute, second, millisecond out of range
                "6;a;10;5;500;ON;0;0;0;5\n"));       // under the 10 ms minimum
            string e = errors();
            foreach (string row in new[] { "1: U set (V)", "2: I set (A)", "3: P set (W)", "4: Output/Input", "5: Hour", "5: Minute", "5: Second", "5: Millisecond", "6: " })
                Assert.Contains(GlobalVar.language_seq_row + " " + row, e);
        }
    }
}
