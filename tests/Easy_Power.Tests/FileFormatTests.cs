using System.IO;
using Easy_Power;
using Xunit;

namespace Easy_Power.Tests
{
    public class FileFormatTests
    {
        static string temp_file(string name, params string[] lines)
        {
            string dir = Path.Combine(Path.GetTempPath(), "ep_tests");
            Directory.CreateDirectory(dir);
            string path = Path.Combine(dir, name);
            File.Delete(path);
            if (lines.Length > 0)
                File.WriteAllLines(path, lines);
            return path;
        }

        [Fact]
        public void HexFileParser_splits_records_into_sections_and_rejects_a_bad_checksum()
        {
            string path = temp_file("fw.hex",
                ":0400100001020304E2",
                ":02002000ABCD66",
                ":02003000ABCD00",
                ":00000001FF");
            var parser = new HexFileParser();
            parser.ParseFile(path);

            Assert.Equal(3, parser.Result.Count);
            var first = parser.Result[0];
            Assert.Equal(4, first.ByteCount);
            Assert.Equal(0x0010u, first.Address);
            Assert.Equal(0, first.Type);
            Assert.Equal(new byte[] { 1, 2, 3, 4 }, first.Data.ToArray());
            Assert.Equal(new byte[] { 0xAB, 0xCD }, parser.Result[1].Data.ToArray());
            Assert.Null(parser.Result[2].Data);
            Assert.Equal("Invalid checksum", parser.Result[2].ErrorInfo);
        }

        [Fact]
        public void HexFileParser_takes_nothing_from_a_file_without_the_end_record()
        {
            string path = temp_file("noend.hex", ":0400100001020304E2", ":02002000ABCD66");
            var parser = new HexFileParser();
            parser.ParseFile(path);
            Assert.Empty(parser.Result);
        }

        [Fact]
        public void INIHelper_round_trip_as_the_program_ini_files_use_it()
        {
            string path = temp_file("cmd.ini");
            var ini = new INIHelper(path);
            Assert.Equal("", ini.Read("SETUP", "NET_PORT"));   // no file yet: "" and never null

            ini.Write("SETUP", "NET_PORT", "10001");
            ini.Write("SETUP", "NET_ENABLE", "1");
            ini.Write("CLASSES", "32+", "PSI 9000;a;b;c;d;e");
            ini.Write("SETUP", "NET_PORT", "10002");           // overwrite in place

            var again = new INIHelper(path);
            Assert.Equal("10002", again.Read("SETUP", "NET_PORT"));
            Assert.True(again.Read("SETUP", "NET_ENABLE").Equals("1"));
            Assert.Equal("", again.Read("SETUP", "MISSING"));
            Assert.Equal("", again.Read("NOSECTION", "NET_PORT"));

            again.GetAllKeyValues("SETUP", out string[] keys, out string[] values);
            Assert.Equal(new[] { "NET_PORT", "NET_ENABLE" }, keys);
            Assert.Equal(new[] { "10002", "1" }, values);
            again.GetAllKeyValues("CLASSES", out keys, out values);
            Assert.Equal(new[] { "32+" }, keys);
            Assert.Equal(new[] { "PSI 9000;a;b;c;d;e" }, values);
        }
    }
}
