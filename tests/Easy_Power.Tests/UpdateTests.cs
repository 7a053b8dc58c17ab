using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Easy_Power;
using ICSharpCode.SharpZipLib.Zip;
using Xunit;

namespace Easy_Power.Tests
{
    /// <summary>
    /// The Update app. The flashing library's stand-in finds no bootloader, so an update ends in the code's
    /// error path. Over LAN the code updates class 41 only (others need USB, which Mono's search cannot find):
    /// a second stand-in of that class is found by Main_Win's search.
    /// </summary>
    [Collection("program")]
    public class UpdateTests
    {
        readonly ProgramFixture program;
        public UpdateTests(ProgramFixture program) { this.program = program; }

        const string Password = "PRODUCTION_PASSWORD_PLACEHOLDER";     // the code's .upd password
        Main_Win Main => program.MainWin;
        string Data(params string[] parts) => Path.Combine(new[] { program.DataDir }.Concat(parts).ToArray());

        string Upd(string password, params string[] names)
        {
            string file = Data("fw_" + password.Length + ".upd");
            using (var zip = new ZipOutputStream(File.Create(file)) { Password = password })
                foreach (string name in names)
                {
                    zip.PutNextEntry(new ZipEntry(name));
                    var text = System.Text.Encoding.ASCII.GetBytes(":0400000001020304F2\n:00000001FF");
                    zip.Write(text, 0, text.Length);
                }
            return file;
        }

        /// <summary>
        /// Update from the app list: the device is checked (remote on and off), Update_Main unzips the .upd and
        /// flashes the HMI image over Ethernet; no bootloader answers, so it reports error 16, logs the result and
        /// keeps the error file for a retry. The device is left for its bootloader: remote, output off, closed.
        /// </summary>
        [Fact]
        public void An_update_with_no_bootloader_answering_ends_in_the_error_message()
        {
            program.WithSecondDevice(41, d =>
            {
                string upd = Upd(Password, "HMI.hex");
                // main_call_update asks to confirm the direct LAN connection (answered OK) and opens Update_Main
                var texts = MainUi.Answering(() => MainUi.Call(Main, "main_call_update", d));
                Assert.Equal(new[] { GlobalVar.language_update_ethernet_direct_connect }, texts);
                var update = Ui.Run(() => Application.OpenForms.OfType<Update_Main>().Single());
                Assert.True(GlobalVar.update_is_open);
                Assert.True(File.Exists(Data("update", "update_open.txt")));    // the marker that blocks a second update
                try
                {
                    MainUi.Answering(() => MainUi.Click(update, "button_browse_Click"), files: upd);
                    texts = MainUi.Answering(() => MainUi.Click(update, "button_update_Click"));
                    Assert.Equal(new[] { GlobalVar.language_update_fail_hmi + Environment.NewLine + GlobalVar.language_update_err_code + " 16" }, texts);
                }
                finally { Ui.Run(() => update.Close()); }

                Assert.False(GlobalVar.update_is_open);
                Assert.False(GlobalVar.mDeviceInfo.getIsOpen(d));
                Assert.False(Directory.Exists(Data("Update_files")));
                Assert.Contains("HMI: Error 16", File.ReadAllText(Data("update", "update_log.txt")));
                string error_file = Directory.GetFiles(Data("update", "error")).Single();
                Assert.Equal(new[] { "127.0.0.2", upd }, File.ReadAllLines(error_file).Take(2));
                Ui.Run(() =>
                {
                    GlobalVar.mDeviceInfo.openDevice(d);
                    GlobalVar.mDeviceInfo.read_device_status_preset_actual(d);
                    GlobalVar.mDeviceInfo.closeDevice(d);
                });
                Assert.True(GlobalVar.mDeviceInfo.getRemoteMode(d));
                Assert.False(GlobalVar.mDeviceInfo.getOutput(d));

                // the next start or search offers to redo it: Yes, the file checked in the error list, and it fails the same way
                GlobalVar.up_progress = "";
                texts = MainUi.Answering(() => MainUi.Call(Main, "check_fw_update_again"), f =>
                {
                    if (!(f is Update_Error_List)) return;
                    MainUi.Field<CheckBox>(f, "cbHeader").Checked = true;
                    MainUi.Click(f, "button_update_Click");
                }, DialogResult.Yes);
                Assert.Equal(new[] { GlobalVar.language_main_update_lan_again }, texts);
                Assert.Contains(GlobalVar.language_main_user_update_lan_yes, File.ReadAllText(Data("update", "update_log.txt")));
                Assert.Equal("Error", GlobalVar.up_progress);
                Assert.True(File.Exists(error_file));
                Directory.Delete(Data("update", "error"), true);     // else the next search offers it again
            });
        }

        /// <summary>Rule: a .upd is unzipped with the code's password only; another archive is refused before the device is touched.</summary>
        [Fact]
        public void A_upd_with_another_password_is_refused()
        {
            Assert.True(GlobalVar.ExtractZipFile(Upd(Password, "HMI.hex"), Password, Data("unzipped")));
            Assert.True(File.Exists(Data("unzipped", "HMI.hex")));

            var update = Ui.Run(() => { var f = new Update_Main(program.Device); f.Show(); return f; });
            try
            {
                MainUi.Answering(() => MainUi.Click(update, "button_browse_Click"), files: Upd("another", "HMI.hex"));
                var texts = MainUi.Answering(() => MainUi.Click(update, "button_update_Click"));
                Assert.Equal(new[] { GlobalVar.language_update_file_err }, texts);
            }
            finally { Ui.Run(() => update.Close()); }
            Assert.False(GlobalVar.mDeviceInfo.getIsOpen(program.Device));
            Assert.False(GlobalVar.update_is_open);
        }

        /// <summary>The firmware read from a .hex as the flashing reads it: its data in sections at the addresses its extended address records give.</summary>
        [Fact]
        public void Firmware_sections_follow_the_extended_address_records_of_the_hex_file()
        {
            System.Collections.Generic.List<FirmwareData> Sections(params string[] lines)
            {
                string file = Data("sections.hex");
                File.WriteAllLines(file, lines.Concat(new[] { ":00000001FF" }));
                var parser = new HexFileParser();
                parser.ParseFile(file);
                var firmware = new FirmwareGetter();
                firmware.GetFirmware(parser.Result);
                return firmware.DataSections;
            }
            // two extended address records in a row: 4 bytes at 0x1:0010, 4 at 0x2:0000
            var sections = Sections(":020000040000FA", ":020000040001F9", ":0400100001020304E2", ":020000040002F8", ":0400000005060708E2");
            Assert.Equal(new[] { 0x10010u, 0x20000u }, sections.Select(s => s.StartWordAddress));
            Assert.Equal(new byte[] { 1, 2, 3, 4 }, sections[0].Data);
            Assert.Equal(new byte[] { 5, 6, 7, 8 }, sections[1].Data);
            // an extended address record last: the data before it are still taken
            sections = Sections(":020000040001F9", ":0400100001020304E2", ":020000040002F8");
            Assert.Equal(0x10010u, sections.Single().StartWordAddress);
            Assert.Equal(new byte[] { 1, 2, 3, 4 }, sections[0].Data);
        }

        /// <summary>The error list offered for a retry, sorted by its device column: Update takes the file of the row checked.</summary>
        [Fact]
        public void The_error_list_sorted_by_a_column_takes_the_file_of_the_row_checked()
        {
            string dir = Data("update", "error");
            Directory.CreateDirectory(dir);
            foreach (string serial in new[] { "1001", "1002" })
                File.WriteAllLines(Path.Combine(dir, serial + "_HMI.txt"), new[] { "127.0.0.2", "fw.upd", "id", serial, "PSI 9040 3U", "date", "00-11-22-33-44-" + serial.Substring(2) });
            try
            {
                string shown = null;
                string[] selected = null;
                Ui.Run(() =>
                {
                    var list = new Update_Error_List();
                    list.Show();
                    var grid = MainUi.Field<DataGridView>(list, "dataGridView_update");
                    // the user sorts by the device column so that the other file's row comes first, checks it and presses Update
                    bool listed_ascending = string.CompareOrdinal((string)grid.Rows[0].Cells[2].Value, (string)grid.Rows[1].Cells[2].Value) < 0;
                    grid.Sort(grid.Columns[2], listed_ascending ? System.ComponentModel.ListSortDirection.Descending : System.ComponentModel.ListSortDirection.Ascending);
                    shown = (string)grid.Rows[0].Cells[2].Value;
                    grid.Rows[0].Cells[0].Value = true;
                    MainUi.Click(list, "button_update_Click");
                    selected = list.selected_file.ToArray();
                });
                Assert.EndsWith(shown + "_HMI.txt", selected.Single());
            }
            finally { Directory.Delete(dir, true); }      // else the next search offers it again
        }
    }
}
