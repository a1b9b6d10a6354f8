using System;
using System.Collections.Generic;
using System.IO;

namespace SECMGUI
{
    /// <summary>
    /// Reads and writes an INI file in managed code. Section and key names are matched without
    /// regard to case, as INI files are: a value written under [Language] Language is read back
    /// under [language] language. A missing file, section or key reads as "".
    /// </summary>
    public class INIClass
    {
        public string inipath;

        public INIClass(string INIPath)
        {
            inipath = INIPath;
        }

        public void IniWriteValue(string Section, string Key, string Value)
        {
            List<string> lines = read_lines();
            int section_line = find_section(lines, Section);
            if (section_line < 0)
            {
                lines.Add("[" + Section + "]");
                lines.Add(Key + "=" + Value);
            }
            else
            {
                int key_line = find_key(lines, section_line, Key);
                if (key_line < 0)
                {
                    lines.Insert(section_line + 1, Key + "=" + Value);
                }
                else
                {
                    lines[key_line] = Key + "=" + Value;
                }
            }
            string dir = Path.GetDirectoryName(inipath);
            if (dir != "")
            {
                Directory.CreateDirectory(dir);
            }
            File.WriteAllLines(inipath, lines.ToArray());
        }

        public string IniReadValue(string Section, string Key)
        {
            List<string> lines = read_lines();
            int key_line = find_key(lines, find_section(lines, Section), Key);
            if (key_line < 0)
            {
                return "";
            }
            string line = lines[key_line];
            return line.Substring(line.IndexOf('=') + 1).Trim();
        }

        /// <summary>
        /// The section names in the order they stand in the file.
        /// </summary>
        public List<string> ReadSections()
        {
            List<string> sections = new List<string>();
            foreach (string line in read_lines())
            {
                string name = section_name(line);
                if (name != null)
                {
                    sections.Add(name);
                }
            }
            return sections;
        }

        private List<string> read_lines()
        {
            if (!File.Exists(inipath))
            {
                return new List<string>();
            }
            return new List<string>(File.ReadAllLines(inipath));
        }

        private static string section_name(string line)
        {
            string s = line.Trim();
            if (s.StartsWith("[") && s.EndsWith("]"))
            {
                return s.Substring(1, s.Length - 2).Trim();
            }
            return null;
        }

        private static int find_section(List<string> lines, string section)
        {
            for (int i = 0; i < lines.Count; i++)
            {
                if (string.Equals(section_name(lines[i]), section, StringComparison.OrdinalIgnoreCase))
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Looks for the key from the line after the section header up to the next section.
        /// </summary>
        private static int find_key(List<string> lines, int section_line, string key)
        {
            if (section_line < 0)
            {
                return -1;
            }
            for (int i = section_line + 1; i < lines.Count && section_name(lines[i]) == null; i++)
            {
                int eq = lines[i].IndexOf('=');
                if (eq > 0 && string.Equals(lines[i].Substring(0, eq).Trim(), key, StringComparison.OrdinalIgnoreCase))
                {
                    return i;
                }
            }
            return -1;
        }
    }
}
