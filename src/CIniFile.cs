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
            foreach (string raw in File.ReadAllLines(Path))
            {
                string line = raw.Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    current = line.Substring(1, line.Length - 2).Trim();
                }
                else if (string.Equals(current, section, StringComparison.OrdinalIgnoreCase) && line.Contains("="))
                {
                    int eq = line.IndexOf('=');
                    int value;
                    if (string.Equals(line.Substring(0, eq).Trim(), key, StringComparison.OrdinalIgnoreCase))
                        return int.TryParse(line.Substring(eq + 1).Trim(), out value) ? value : def;
                }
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
                    string line = lines[i].Trim();
                    if (line.StartsWith("[") && line.EndsWith("]"))
                    {
                        current = line.Substring(1, line.Length - 2).Trim();
                        if (string.Equals(current, section, StringComparison.OrdinalIgnoreCase))
                            sectionEnd = i + 1;
                    }
                    else if (string.Equals(current, section, StringComparison.OrdinalIgnoreCase))
                    {
                        if (line.Contains("=") && string.Equals(line.Substring(0, line.IndexOf('=')).Trim(), key, StringComparison.OrdinalIgnoreCase))
                        {
                            lines[i] = entry;
                            File.WriteAllLines(Path, lines);
                            return true;
                        }
                        if (line.Length > 0)
                            sectionEnd = i + 1;
                    }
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
    }
}
