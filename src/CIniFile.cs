using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace LandeVia
{
    /// <summary>
    /// A plain INI file ([Section] and Key=Value lines) beside the program, read and written in
    /// managed code.
    /// </summary>
    public class CIniFile
    {
        public string Path { get; } = System.IO.Path.Combine(Application.StartupPath, "TORVIRIO.ini");

        /// <summary>
        /// Gives def where the file, the section or the key is missing or the value is no number.
        /// </summary>
        public int IniReadInt(string section, string key, int def)
        {
            if (!File.Exists(Path))
                return def;

            string current = null;
            foreach (string line in File.ReadAllLines(Path))
            {
                int value;
                if (IsSection(line, ref current) || !IsIn(current, section) || !IsKey(line, key))
                    continue;
                return int.TryParse(line.Substring(line.IndexOf('=') + 1).Trim(), out value) ? value : def;
            }
            return def;
        }

        /// <summary>
        /// Adds or replaces the key and keeps the file's other lines. False where the file can't
        /// be written.
        /// </summary>
        public bool IniWriteInt(string section, string key, int value)
        {
            try
            {
                List<string> lines = File.Exists(Path) ? new List<string>(File.ReadAllLines(Path)) : new List<string>();
                string entry = key + "=" + value;
                string current = null;
                int sectionEnd = -1;
                for (int i = 0; i < lines.Count; i++)
                {
                    bool header = IsSection(lines[i], ref current);
                    if (!IsIn(current, section))
                        continue;
                    if (!header && IsKey(lines[i], key))
                    {
                        lines[i] = entry;
                        File.WriteAllLines(Path, lines);
                        return true;
                    }
                    if (header || lines[i].Trim().Length > 0)
                        sectionEnd = i + 1;
                }
                if (sectionEnd < 0)
                {
                    lines.Add("[" + section + "]");
                    sectionEnd = lines.Count;
                }
                lines.Insert(sectionEnd, entry);
                File.WriteAllLines(Path, lines);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// True for a [Section] line, whose name then becomes current.
        /// </summary>
        private static bool IsSection(string line, ref string current)
        {
            line = line.Trim();
            if (!line.StartsWith("[") || !line.EndsWith("]"))
                return false;
            current = line.Substring(1, line.Length - 2).Trim();
            return true;
        }

        private static bool IsIn(string current, string section)
        {
            return string.Equals(current, section, StringComparison.OrdinalIgnoreCase);
        }

        private static bool IsKey(string line, string key)
        {
            int eq = line.IndexOf('=');
            return eq >= 0 && string.Equals(line.Substring(0, eq).Trim(), key, StringComparison.OrdinalIgnoreCase);
        }
    }
}
