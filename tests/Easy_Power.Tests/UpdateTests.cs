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
    }
}
