using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Easy_Power
{
    /// <summary>
    /// Reads and writes the program's ini files ([SECTION] and key=value lines).
    /// A missing file, section or key reads as "".
    /// </summary>
    public class INIHelper
    {
        private string path;

        public INIHelper(string path)
        {
            this.path = path;
        }

        private List<string> read_lines()
        {
            if (!File.Exists(path))
                return new List<string>();
            return new List<string>(File.ReadAllLines(path, Encoding.Default));
        }

        // index of the section's header line, or -1
        private static int find_section(List<string> lines, string section)
        {
            for (int i = 0; i < lines.Count; i++)
            {
                string line = lines[i].Trim();
                if (line.StartsWith("[") && line.EndsWith("]") &&
                    string.Equals(line.Substring(1, line.Length - 2).Trim(), section, StringComparison.OrdinalIgnoreCase))
                    return i;
            }
            return -1;
        }

        // calls found(line index, key, value) for each key of the section, in file order; returns the line after the section
        private static int walk_section(List<string> lines, int header, Action<int, string, string> found)
        {
            int i = header + 1;
            for (; i < lines.Count; i++)
            {
                string line = lines[i].Trim();
                if (line.StartsWith("["))
                    break;
                int eq = line.IndexOf('=');
                if (eq <= 0 || line.StartsWith(";"))
                    continue;
                found(i, line.Substring(0, eq).Trim(), line.Substring(eq + 1).Trim());
            }
            return i;
        }

        public string Read(string section, string key)
        {
            List<string> lines = read_lines();
            int header = find_section(lines, section);
            string result = "";
            if (header < 0)
                return result;
            bool done = false;
            walk_section(lines, header, (i, k, v) =>
            {
                if (!done && string.Equals(k, key, StringComparison.OrdinalIgnoreCase))
                {
                    result = v;
                    done = true;
                }
            });
            return result;
        }

        public void Write(string section, string key, string value)
        {
            if (string.IsNullOrEmpty(path))
                return;     // no file named: nothing is written
            List<string> lines = read_lines();
            int header = find_section(lines, section);
            if (header < 0)
            {
                lines.Add("[" + section + "]");
                header = lines.Count - 1;
            }
            int at = -1;
            int end = walk_section(lines, header, (i, k, v) =>
            {
                if (at < 0 && string.Equals(k, key, StringComparison.OrdinalIgnoreCase))
                    at = i;
            });
            string entry = key + "=" + value;
            if (at >= 0)
                lines[at] = entry;
            else
            {
                // after the section's last non-empty line
                while (end > header + 1 && lines[end - 1].Trim() == "")
                    end--;
                lines.Insert(end, entry);
            }
            string dir = Path.GetDirectoryName(path);
            if (!string.IsNullOrEmpty(dir))
                Directory.CreateDirectory(dir);
            File.WriteAllLines(path, lines.ToArray(), Encoding.Default);
        }

        public void GetAllKeyValues(string section, out string[] keys, out string[] values)
        {
            List<string> lines = read_lines();
            List<string> key_list = new List<string>();
            List<string> value_list = new List<string>();
            int header = find_section(lines, section);
            if (header >= 0)
                walk_section(lines, header, (i, k, v) => { key_list.Add(k); value_list.Add(v); });
            keys = key_list.ToArray();
            values = value_list.ToArray();
        }
    }
}
