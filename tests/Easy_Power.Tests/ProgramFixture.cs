using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Easy_Power;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Easy_Power.Tests
{
    /// <summary>
    /// The program as it starts: the stand-in device (stubs/Device) on a free port, a copy of the repo's data/
    /// folder (copied beside the tests) as GlobalVar.USER_PUBLIC_DOC (cmd.ini's NET_PORT pointed at the device), and Main_Win shown,
    /// which searches and lists the device. All forms live on one UI thread: use Ui.Run / Ui.WaitFor.
    /// </summary>
    public class ProgramFixture : IDisposable
    {
        public readonly int Port;
        public readonly string DataDir;
        public Main_Win MainWin;
        Process device;

        public ProgramFixture()
        {
            Port = FreePort();
            DataDir = Path.Combine(Path.GetTempPath(), "ep_data_" + Port);
            CopyDir(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data"), DataDir);
            var cmd = new INIHelper(Path.Combine(DataDir, "device_info", "cmd.ini"));
            cmd.Write("SETUP", "NET_PORT", Port.ToString());
            device = StartDevice(Port);
            Ui.Run(() =>
            {
                GlobalVar.USER_PUBLIC_DOC = DataDir;
                GlobalVar.update_open_file = DataDir + @"\update\update_open.txt";    // set from USER_PUBLIC_DOC at the start
                MainWin = new Main_Win();
                MainWin.Show();
            });
            Ui.WaitFor(() => GlobalVar.mDeviceInfo.DeviceCount() > 0, 30000);
        }

        /// <summary>Index of the stand-in in GlobalVar.mDeviceInfo.</summary>
        public int Device => 0;

        /// <summary>
        /// A second stand-in, of class class_id, on 127.0.0.2 at Port, found from the program's start: cmd.ini's
        /// NET_RANGE_E moves to it and Main_Win searches again, with the first stand-in's window counted as open
        /// (so the search keeps it at Device and adds the new one after it); a gets the new one's index.
        /// Afterwards it is stopped, the range restored and a search lists the first stand-in alone again.
        /// </summary>
        public void WithSecondDevice(int class_id, Action<int> a)
        {
            void search() => MainUi.Answering(() =>
            {
                GlobalVar.listView_device_g.Items[0].Selected = true;
                MainUi.Click(MainWin, "listView_Device_DoubleClick");
                GlobalVar.listView_device_g.Items[0].Selected = false;
            });
            var cmd = new INIHelper(Path.Combine(DataDir, "device_info", "cmd.ini"));
            Process p = StartDevice(Port, class_id, "127.0.0.2");
            try
            {
                cmd.Write("SETUP", "NET_RANGE_E", GlobalVar.search_ip_end = "127.0.0.2");
                Ui.Run(() => GlobalVar.mDeviceInfo.setIsShow(Device, true));
                search();
                Ui.Run(() => GlobalVar.mDeviceInfo.setIsShow(Device, false));
                Assert.Equal("127.0.0.2", GlobalVar.mDeviceInfo.getIpAddrSearch(1));
                a(1);
            }
            finally
            {
                p.Kill();
                cmd.Write("SETUP", "NET_RANGE_E", GlobalVar.search_ip_start = GlobalVar.search_ip_end = "127.0.0.1");
                Ui.Run(() => { for (int i = 0; i < GlobalVar.mDeviceInfo.DeviceCount(); i++) GlobalVar.mDeviceInfo.setIsShow(i, false); });
                search();
            }
        }

        public static Process StartDevice(int port, int class_id = 66, string address = "127.0.0.1")
        {
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Device.exe");
            var p = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" " + port + " " + class_id + " " + address)
            { UseShellExecute = false, RedirectStandardOutput = true, CreateNoWindow = true });
            p.OutputDataReceived += (s, e) => { };
            p.BeginOutputReadLine();
            for (int i = 0; i < 100; i++)   // wait until it listens
            {
                try { using (var c = new TcpClient(address, port)) return p; }
                catch (SocketException) { Thread.Sleep(100); }
            }
            throw new Exception("stand-in device did not start");
        }

        public static int FreePort()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        public static void CopyDir(string from, string to)
        {
            Directory.CreateDirectory(to);
            foreach (var f in Directory.GetFiles(from))
                File.Copy(f, Path.Combine(to, Path.GetFileName(f)), true);
            foreach (var d in Directory.GetDirectories(from))
                CopyDir(d, Path.Combine(to, Path.GetFileName(d)));
        }

        public void Dispose()
        {
            try { Ui.Run(() => MainWin.Dispose()); } catch { }
            try { device.Kill(); } catch { }
        }
    }

    [CollectionDefinition("program")]
    public class ProgramCollection : ICollectionFixture<ProgramFixture> { }

    /// <summary>One UI thread with a message loop for every form of the tests.</summary>
    public static class Ui
    {
        static Form host;

        static void Start()
        {
            if (host != null) return;
            var ready = new ManualResetEvent(false);
            var t = new Thread(() =>
            {
                host = new Form { ShowInTaskbar = false };
                var h = host.Handle;
                ready.Set();
                Application.Run();
            });
            t.SetApartmentState(ApartmentState.STA);
            t.IsBackground = true;
            t.Start();
            ready.WaitOne();
        }

        public static void Run(Action a) { Start(); host.Invoke(a); }

        public static T Run<T>(Func<T> f) { Start(); return (T)host.Invoke(f); }

        /// <summary>Polls cond on the UI thread until it holds, letting the UI thread run between polls.</summary>
        public static void WaitFor(Func<bool> cond, int timeout_ms = 10000)
        {
            var sw = Stopwatch.StartNew();
            while (!Run(cond))
            {
                if (sw.ElapsedMilliseconds > timeout_ms) throw new TimeoutException("condition not met in " + timeout_ms + " ms");
                Thread.Sleep(50);
            }
        }
    }
}
