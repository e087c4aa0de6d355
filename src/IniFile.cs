using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace BrineVan
{
    /// <summary>
    /// An INI file of [section] and key=value lines, read and written as the Windows profile API
    /// does: section and key names match without regard to case, and a missing file, section or
    /// key reads "".
    /// </summary>
    public class IniFile
    {
        private string path;

        public IniFile(string path)
        {
            this.path = path;
        }

        public string Read(string section, string key)
        {
            int end;
            List<string> lines = ReadLines();
            int index = FindKey(lines, section, key, out end);
            if (index < 0)
            {
                return "";
            }
            string line = lines[index];
            return line.Substring(line.IndexOf('=') + 1).Trim();
        }

        /// <summary>
        /// Replaces the key's value in its section, or adds the key at the end of the section;
        /// a missing section is added at the end of the file, and a missing file is created.
        /// </summary>
        public void Write(string section, string key, string value)
        {
            int end;
            List<string> lines = ReadLines();
            int index = FindKey(lines, section, key, out end);
            if (index >= 0)
            {
                lines[index] = key + "=" + value;
            }
            else if (end >= 0)
            {
                lines.Insert(end, key + "=" + value);
            }
            else
            {
                lines.Add("[" + section + "]");
                lines.Add(key + "=" + value);
            }
            File.WriteAllLines(path, lines, Encoding.Default);
        }

        private List<string> ReadLines()
        {
            if (!File.Exists(path))
            {
                return new List<string>();
            }
            return new List<string>(File.ReadAllLines(path, Encoding.Default));
        }

        /// <summary>
        /// Returns the line index of key in section, or -1. end is the index after the section's
        /// last non-empty line, where a new key goes, or -1 when the section is missing.
        /// </summary>
        private static int FindKey(List<string> lines, string section, string key, out int end)
        {
            end = -1;
            bool inSection = false;
            for (int i = 0; i < lines.Count; i++)
            {
                string line = lines[i].Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    inSection = section.Equals(line.Substring(1, line.Length - 2).Trim(), StringComparison.OrdinalIgnoreCase);
                    if (inSection)
                    {
                        end = i + 1;
                    }
                    continue;
                }
                if (!inSection || line.Length == 0)
                {
                    continue;
                }
                end = i + 1;
                int eq = line.IndexOf('=');
                if (eq > 0 && key.Equals(line.Substring(0, eq).Trim(), StringComparison.OrdinalIgnoreCase))
                {
                    return i;
                }
            }
            return -1;
        }
    }
}
