// A stand-in for a programmable DC power supply on the LAN: Device.exe [port [class id [address]]].
// It listens on the loopback address given (default 127.0.0.1) at the port given (default 10001, cmd.ini
// NET_PORT) and answers what Easy_Power sends over TCP: raw Modbus RTU frames (no MBAP header; CRC-16 init
// 0xFFFF, polynomial 0xA001, low byte first; unit address 0 or 1, echoed) and newline-ended SCPI lines. Its
// state is one register model of a device of a class that deviceclass.ini lists (default class id 66, a
// PSI 9040 3U: 40 V, 120 A, 5000 W; the others in Supply.Classes) with a plain resistive load on the
// output: it keeps what is written and computes the status and actual values from it. Its serial number
// ends in the last number of its address, so two stand-ins at two addresses are two devices.

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Device
{
    static class Program
    {
        static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 10001;
            int class_id = args.Length > 1 ? int.Parse(args[1]) : 66;
            IPAddress address = IPAddress.Parse(args.Length > 2 ? args[2] : "127.0.0.1");
            var supply = new Supply(port, class_id, address);
            var listener = new TcpListener(address, port);
            listener.Start();
            Console.WriteLine("Stand-in power supply (class id {0}) on {1}:{2}", class_id, address, port);
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                new Thread(() => Serve(client, supply)) { IsBackground = true }.Start();
            }
        }

        // One connection: gathers the bytes, cuts them into frames or lines and sends each answer.
        static void Serve(TcpClient client, Supply supply)
        {
            var buffer = new List<byte>();
            var chunk = new byte[1024];
            try
            {
                client.NoDelay = true;
                NetworkStream stream = client.GetStream();
                int n, used;
                byte[] reply;
                while ((n = stream.Read(chunk, 0, chunk.Length)) > 0)
                {
                    for (int k = 0; k < n; k++) buffer.Add(chunk[k]);
                    while (buffer.Count > 0 && (used = supply.Take(buffer.ToArray(), out reply)) > 0)
                    {
                        buffer.RemoveRange(0, used);
                        if (reply != null) stream.Write(reply, 0, reply.Length);
                    }
                }
            }
            catch (Exception) { }   // the program closed the connection
            finally { client.Close(); }
        }
    }

    class Supply
    {
        // The classes deviceclass.ini lists: name (device type), nominal U (V), I (A), P (W)
        static readonly Dictionary<int, (string, float, float, float)> Classes = new Dictionary<int, (string, float, float, float)>
        {
            [32] = ("PSB 9080 3U", 80, 120, 5000), [41] = ("ELR 5080", 80, 60, 3500),
            [58] = ("PSI 9080 3U", 80, 120, 5000), [60] = ("ELR 9080 3U", 80, 120, 5000), [66] = ("PSI 9040 3U", 40, 120, 5000),
            [68] = ("PSI 9040 6U", 40, 240, 10000), [73] = ("PSI 10080 3U", 80, 120, 5000),
        };
        const double LoadOhm = 1.0;         // the load on the output
        const double Full = 52428.0;        // 0xCCCC = 100 % of a nominal value

        readonly ushort[] reg = new ushort[65536];
        readonly bool[] coil = new bool[65536];
        bool modbus = true;                 // SCPI SYSTEM:COMMUNICATE:PROTOCOL:MODBUS ENABLE|DISABLE
        bool calibrating;                   // coil 406 set, until 406 = 0, remote off or output off
        uint alarms;                        // 1 OVP, 2 OCP, 4 OPP (status byte 2) until coil 411
        double u, i, p;                     // actual values
        int mode;                           // regulation mode: 0 CV, 1 CR, 2 CC, 3 CP

        public Supply(int port, int class_id, IPAddress address)
        {
            var (name, un, inom, pn) = Classes[class_id];
            byte[] ip = address.GetAddressBytes();
            reg[0] = (ushort)class_id;
            Text(1, name, 20);                      // device type
            Text(21, "Stand-in", 20);               // manufacturer
            Float(121, un); Float(123, inom); Float(125, pn);  // nominal U, I, P
            Float(127, 10f); Float(129, 0.02f);     // resistance max, min
            Float(656, un); Float(658, inom); Float(660, pn);  // a master's system nominal values (no slaves)
            Text(131, "SI-9040-120", 20);           // article number
            Text(151, "100000000" + ip[3], 20);     // serial number
            Text(171, "LAN stand-in", 20);          // user text
            Text(191, "V3.02", 20);                 // KE firmware
            Text(211, "V2.10", 20);                 // HMI firmware
            Text(231, "V1.10", 20);                 // LT (DR) firmware
            reg[408] = 0xFFFF;                      // output after power on: off
            reg[459] = 0x001F;                      // self test passed: calibration data may be read
            reg[501] = reg[502] = 0xCCCC;           // set I and P 100 %, set U and R 0
            reg[550] = reg[553] = reg[556] = 57671; // OVP, OCP, OPP 110 %
            for (int a = 9000; a <= 9009; a++) reg[a] = 0xCCCC;  // limits: the maximums 100 %,
            reg[9001] = reg[9003] = reg[9009] = 0;  // the minimums (U, I, I sink) 0
            for (int a = 710; a <= 740; a += 5) reg[a + 3] = reg[a + 4] = 32768;  // calibration gains
            reg[779] = reg[780] = reg[791] = reg[792] = reg[796] = reg[797] = 32768;
            reg[798] = 0xF800;                      // -2048, the program's own default
            reg[10502] = (ushort)(ip[0] << 8 | ip[1]); reg[10503] = (ushort)(ip[2] << 8 | ip[3]);  // IP
            reg[10504] = 0xFF00;                    // net mask 255.0.0.0
            Text(10508, "stand-in", 27);            // host name
            reg[10567] = 0x0200; reg[10569] = 0x0001;  // MAC 02-00-00-00-00-01
            reg[10572] = (ushort)port;              // port
            reg[10573] = 5;                         // connection timeout (s)
            reg[10800] = 5;                         // interface monitor timeout (s)
        }

        // Answers the first frame or line in data; returns the bytes it used (0: wait for more).
        public int Take(byte[] data, out byte[] reply)
        {
            reply = null;
            if (data[0] <= 1)   // unit address 0 or 1: an RTU frame
            {
                if (data.Length < 2) return 0;
                byte fc = data[1];
                int len = fc == 0x10 ? (data.Length < 7 ? int.MaxValue : 9 + data[6])
                        : (fc == 1 || fc == 3 || fc == 5 || fc == 6) ? 8 : data.Length;
                if (data.Length < len) return 0;
                var frame = new byte[len];
                Array.Copy(data, frame, len);
                lock (this) reply = modbus ? Modbus(frame) : null;
                return len;
            }
            // otherwise a SCPI line: printable text up to '\n'; anything else (a frame for another
            // unit address) is dropped unanswered
            int end = Array.IndexOf(data, (byte)'\n');
            for (int k = 0; k < (end < 0 ? data.Length : end); k++)
                if (data[k] < 0x20 && data[k] != '\r' && data[k] != '\t' || data[k] > 0x7E) return data.Length;
            if (end < 0) return data.Length > 256 ? data.Length : 0;
            Encoding latin1 = Encoding.GetEncoding("iso-8859-1");
            string line = latin1.GetString(data, 0, end).Trim();
            string answer;
            lock (this) answer = Scpi(line);
            Console.WriteLine("SCPI {0} -> {1}", line, answer ?? "(no answer)");
            if (answer != null) reply = latin1.GetBytes(answer + "\n");
            return end + 1;
        }

        byte[] Modbus(byte[] f)
        {
            int n = f.Length;
            if (n < 4 || Crc(f, n - 2) != (f[n - 2] | f[n - 1] << 8)) return Error(f, 0x05);  // CRC error
            byte fc = f[1];
            int a = f[2] << 8 | f[3], v = f[4] << 8 | f[5];
            switch (fc)
            {
                case 3:     // read holding registers
                    if (v < 1 || v > 125) return Error(f, 0x03);
                    if (a + v > 65536) return Error(f, 0x02);
                    Refresh();
                    var r = new byte[1 + 2 * v];
                    r[0] = (byte)(2 * v);
                    for (int k = 0; k < v; k++) { r[1 + 2 * k] = (byte)(reg[a + k] >> 8); r[2 + 2 * k] = (byte)reg[a + k]; }
                    return Reply(f, r);
                case 1:     // read coils: two bytes a coil (FF 00 / 00 00), or bits once coil 10013 is set
                    if (v < 1 || v > 125) return Error(f, 0x03);
                    if (a + v > 65536) return Error(f, 0x02);
                    var c = new byte[1 + (coil[10013] ? (v + 7) / 8 : 2 * v)];
                    c[0] = (byte)(c.Length - 1);
                    for (int k = 0; k < v; k++)
                        if (coil[a + k]) { if (coil[10013]) c[1 + k / 8] |= (byte)(1 << (k % 8)); else c[1 + 2 * k] = 0xFF; }
                    return Reply(f, c);
                case 5:     // write single coil
                    Console.WriteLine("coil {0} = 0x{1:X4}", a, v);
                    WriteCoil(a, v);
                    return Reply(f, new[] { f[2], f[3], f[4], f[5] });
                case 6:     // write single register
                    if (Computed(a, 1)) return Error(f, 0x02);
                    if ((a == 550 || a == 553 || a == 556) && v > 57671) return Error(f, 0x03);  // OVP/OCP/OPP up to 110 %
                    if (a >= 500 && a <= 502 && v > reg[9000 + 2 * (a - 500)]) return Error(f, 0x03);  // set U/I/P up to their limits
                    Console.WriteLine("register {0} = 0x{1:X4}", a, v);
                    reg[a] = (ushort)v;
                    return Reply(f, new[] { f[2], f[3], f[4], f[5] });
                case 0x10:  // write multiple registers
                    if (v < 1 || v > 123 || f[6] != 2 * v) return Error(f, 0x03);
                    if (a + v > 65536 || Computed(a, v)) return Error(f, 0x02);
                    Console.WriteLine("registers {0}..{1} written", a, a + v - 1);
                    for (int k = 0; k < v; k++) reg[a + k] = (ushort)(f[7 + 2 * k] << 8 | f[8 + 2 * k]);
                    if (a == 12008) { reg[12010] = reg[12008]; reg[12011] = reg[12009]; }   // a day point read (12010) starts with the index written
                    return Reply(f, new[] { f[2], f[3], f[4], f[5] });
                default:
                    return Error(f, 0x01);  // function code not held
            }
        }

        void WriteCoil(int a, int v)
        {
            bool on = v != 0;   // 0xFF00 on, 0 off; the calibration coils take other values (406 = 0x4341)
            if (a == 411) { if (on) alarms = 0; return; }   // acknowledge alarms
            if (a == 405 && on && alarms != 0) return;      // no output on while an alarm stands
            if (a == 406) calibrating = on;
            if (a == 654 && on) reg[655] = coil[653] && coil[650] ? (ushort)0xFFFF : (ushort)0xFFFE;  // master init: done at once as a master, else failed
            if ((a == 402 || a == 405) && !on) calibrating = false;
            coil[a] = on;
        }

        // Registers the device computes: control 400-401, status and actual values 505-509.
        static bool Computed(int a, int count)
        {
            return a <= 401 && a + count > 400 || a <= 509 && a + count > 505;
        }

        // Status, actual values and control word from the set values, the coils and the load.
        void Refresh()
        {
            double un = ReadFloat(121), inom = ReadFloat(123), pn = ReadFloat(125), rn = ReadFloat(127);
            u = i = p = 0;
            mode = 0;
            if (coil[405] && calibrating)
            {
                // calibration: the output holds level 706 (P1..P6) of the quantity that 708 names
                double share = (reg[706] % 6 + 1) / 6.0;
                mode = reg[708] <= 3 ? 0 : reg[708] <= 5 ? 2 : 3;
                if (mode == 0) u = share * un; else if (mode == 2) i = share * inom; else p = share * pn;
            }
            else if (coil[405])
            {
                u = Value(500, un);
                if (coil[409]) Limit(u * LoadOhm / (LoadOhm + Value(503, rn)), 1);
                Limit(Value(501, inom) * LoadOhm, 2);
                Limit(Math.Sqrt(Value(502, pn) * LoadOhm), 3);
                i = u / LoadOhm;
                p = u * i;
                uint trip = (u > Value(550, un) ? 1u : 0) | (i > Value(553, inom) ? 2u : 0) | (p > Value(556, pn) ? 4u : 0);
                if (trip != 0)
                {
                    alarms |= trip;
                    coil[405] = false;
                    u = i = p = 0;
                    mode = 0;
                }
            }
            bool remote = coil[402], output = coil[405];
            // byte 0: access mode (6 Ethernet, 0 free), bit 5 config mode, bit 7 output;
            // byte 1: bits 1-2 regulation mode, bit 3 remote; byte 2: alarms
            uint status = (remote ? 6u : 0) | (coil[403] ? 0x20u : 0) | (output ? 0x80u | (uint)mode << 9 : 0)
                        | (remote ? 0x800u : 0) | alarms << 16;
            reg[505] = (ushort)(status >> 16);
            reg[506] = (ushort)status;
            reg[507] = Raw(u, un);
            reg[508] = Raw(i, inom);
            reg[509] = Raw(p, pn);
            reg[400] = (ushort)((coil[653] ? 1 : 0) | (coil[650] ? 2 : 0));   // master/slave on, master
            reg[401] = (ushort)(coil[409] ? 0x8000 : 0);                       // resistance mode
        }

        void Limit(double limited, int limiting_mode)
        {
            if (limited < u) { u = limited; mode = limiting_mode; }
        }

        double Value(int a, double nominal) { return nominal * reg[a] / Full; }

        static ushort Raw(double value, double nominal)
        {
            return nominal > 0 ? (ushort)Math.Min(65535.0, Math.Round(value / nominal * Full)) : (ushort)0;
        }

        string Scpi(string line)
        {
            int space = line.IndexOf(' ');
            string head = (space < 0 ? line : line.Substring(0, space)).ToUpperInvariant().TrimStart(':');
            string arg = space < 0 ? "" : line.Substring(space + 1).Trim().ToUpperInvariant();
            bool query = head.EndsWith("?");
            string[] k = head.TrimEnd('?').Split(':');
            if (head == "*IDN?")
                return ReadText(21, 20) + ", " + ReadText(1, 20) + ", " + ReadText(151, 20) + ", "
                     + ReadText(211, 20) + " " + ReadText(191, 20) + " " + ReadText(231, 20);
            if (Is(k, "SYSTEM", "COMMUNICATE", "PROTOCOL", "MODBUS", "ENABLE") && query)
                return modbus ? "ENABLE" : "DISABLE";
            if (Is(k, "SYSTEM", "COMMUNICATE", "PROTOCOL", "MODBUS") && !query)
            {
                if (arg == "ENABLE" || arg == "DISABLE") modbus = arg == "ENABLE";
                return null;
            }
            if (Is(k, "SYSTEM", "LOCK") || Is(k, "OUTPUT"))
            {
                int a = k.Length == 2 ? 402 : 405;
                if (query) return coil[a] ? "ON" : "OFF";
                if (arg == "ON" || arg == "OFF") WriteCoil(a, arg == "ON" ? 0xFF00 : 0);
                return null;
            }
            string[] names = { "VOLTAGE", "CURRENT", "POWER" }, units = { "V", "A", "W" };
            for (int q = 0; q < 3; q++)
            {
                double nominal = ReadFloat(121 + 2 * q);
                if (Is(k, "MEASURE", names[q]) && query)
                {
                    Refresh();
                    return Number(q == 0 ? u : q == 1 ? i : p) + " " + units[q];
                }
                if (Is(k, names[q]))
                {
                    double x;
                    if (query) return Number(Value(500 + q, nominal)) + " " + units[q];
                    if (double.TryParse(arg.TrimEnd(units[q][0], ' '), NumberStyles.Float, CultureInfo.InvariantCulture, out x) && x >= 0)
                        reg[500 + q] = Raw(x, nominal);
                    return null;
                }
            }
            return null;    // not held: no answer
        }

        // SCPI keywords: long form, or at least its first four letters
        static bool Is(string[] k, params string[] words)
        {
            if (k.Length != words.Length) return false;
            for (int j = 0; j < k.Length; j++)
                if (k[j].Length < Math.Min(4, words[j].Length) || !words[j].StartsWith(k[j], StringComparison.Ordinal)) return false;
            return true;
        }

        static string Number(double x) { return x.ToString("0.00", CultureInfo.InvariantCulture); }

        void Text(int a, string s, int count)
        {
            byte[] b = Encoding.ASCII.GetBytes(s);
            for (int k = 0; k < 2 * count; k++)
            {
                byte x = k < b.Length ? b[k] : (byte)0;
                reg[a + k / 2] = (ushort)(k % 2 == 0 ? x << 8 : reg[a + k / 2] | x);
            }
        }

        string ReadText(int a, int count)
        {
            var b = new byte[2 * count];
            for (int k = 0; k < count; k++) { b[2 * k] = (byte)(reg[a + k] >> 8); b[2 * k + 1] = (byte)reg[a + k]; }
            return Encoding.ASCII.GetString(b).Split('\0')[0];
        }

        void Float(int a, float x)
        {
            byte[] b = BitConverter.GetBytes(x);    // little-endian: b[3] is the high byte
            reg[a] = (ushort)(b[3] << 8 | b[2]);
            reg[a + 1] = (ushort)(b[1] << 8 | b[0]);
        }

        float ReadFloat(int a)
        {
            return BitConverter.ToSingle(new[] { (byte)reg[a + 1], (byte)(reg[a + 1] >> 8), (byte)reg[a], (byte)(reg[a] >> 8) }, 0);
        }

        // [address, function code, body..., CRC low, CRC high]
        static byte[] Reply(byte[] request, byte[] body, byte fc_flag = 0)
        {
            var r = new byte[body.Length + 4];
            r[0] = request[0];
            r[1] = (byte)(request[1] | fc_flag);
            Array.Copy(body, 0, r, 2, body.Length);
            int crc = Crc(r, r.Length - 2);
            r[r.Length - 2] = (byte)crc;
            r[r.Length - 1] = (byte)(crc >> 8);
            return r;
        }

        // exception reply: [address, function code | 0x80, code, CRC]
        static byte[] Error(byte[] request, byte code)
        {
            return Reply(request, new[] { code }, 0x80);
        }

        static int Crc(byte[] data, int len)
        {
            int crc = 0xFFFF;
            for (int k = 0; k < len; k++)
            {
                crc ^= data[k];
                for (int b = 0; b < 8; b++) crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xA001 : crc >> 1;
            }
            return crc;
        }
    }
}
