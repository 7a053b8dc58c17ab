using System.Windows.Forms;
using Easy_Power;
using Xunit;

namespace Easy_Power.Tests
{
    [Collection("program")]
    public class StartTests
    {
        readonly ProgramFixture program;
        public StartTests(ProgramFixture program) { this.program = program; }

        [Fact]
        public void Main_Win_starts_and_its_search_lists_the_LAN_device()
        {
            Assert.Equal(1, GlobalVar.mDeviceInfo.DeviceCount());
            Assert.Equal(66, GlobalVar.mDeviceInfo.getClassID(program.Device));
            Assert.True(Ui.Run(() => program.MainWin.Visible));
            // the device list: the search item plus the stand-in
            Assert.Equal(2, Ui.Run(() => GlobalVar.listView_device_g.Items.Count));
            Assert.StartsWith("PSI 9040 3U", Ui.Run(() => GlobalVar.listView_device_g.Items[1].Text));
        }
    }
}
