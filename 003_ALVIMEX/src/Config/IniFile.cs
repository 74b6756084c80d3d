/*
 * ALVIMEX.Config.IniFile: reads and writes one INI file (SPACE.INI and the like), written from its
 * callers (Config.Manufacturing, Config.SpaceIni.InSitu, InSitu.Ini.Reader, AppliComponent and the
 * Plugin Manager). "[Section]" headers, "Key=Value" lines, ';' comments; sections and keys compare
 * without case, as Windows does for INI files. Every call reads the file again, so what another
 * program or plugin wrote is seen at once; a write keeps every other line as it was.
 */
using System;
using System.Collections.Generic;

namespace ALVIMEX.Config
{
    public class IniFile
    {
        public IniFile(string path)
        {
            Path = path;
        }

        public string Path { get; private set; }

        public bool IsValid()
        {
            return !string.IsNullOrEmpty(Path) && System.IO.File.Exists(Path);
        }

        /// <summary>The value of a key, or an empty string when the file, section or key is missing.</summary>
        public string ReadValue(string section, string key)
        {
            List<string> lines = ReadLines();
            int index = FindKey(lines, section, key);
            return index < 0 ? string.Empty : ValueOf(lines[index]);
        }

        public string GetStringValue(string section, string key)
        {
            return ReadValue(section, key);
        }

        public bool HasEntry(string section, string key)
        {
            return FindKey(ReadLines(), section, key) >= 0;
        }

        /// <summary>The keys and values of a section, in file order.</summary>
        public Dictionary<string, string> GetKeyValuesPair(string section)
        {
            Dictionary<string, string> pairs = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            List<string> lines = ReadLines();
            int start = FindSection(lines, section);
            if (start < 0)
                return pairs;
            for (int i = start + 1; i < lines.Count && !IsSection(lines[i]); i++)
            {
                string key = KeyOf(lines[i]);
                if (key != null && !pairs.ContainsKey(key))
                    pairs.Add(key, ValueOf(lines[i]));
            }
            return pairs;
        }

        /// <summary>Sets a key, adding it at the end of its section and the section at the end of the file when missing.</summary>
        public bool WriteValue(string section, string key, string value)
        {
            List<string> lines = ReadLines();
            string line = key + "=" + (value ?? string.Empty);
            int index = FindKey(lines, section, key);
            if (index >= 0)
            {
                lines[index] = line;
            }
            else
            {
                int start = FindSection(lines, section);
                if (start < 0)
                {
                    lines.Add("[" + section + "]");
                    lines.Add(line);
                }
                else
                {
                    int end = start + 1;
                    for (int i = start + 1; i < lines.Count && !IsSection(lines[i]); i++)
                        if (lines[i].Trim().Length > 0)
                            end = i + 1;
                    lines.Insert(end, line);
                }
            }
            return WriteLines(lines);
        }

        public bool DeleteKey(string section, string key)
        {
            List<string> lines = ReadLines();
            int index = FindKey(lines, section, key);
            if (index < 0)
                return false;
            lines.RemoveAt(index);
            return WriteLines(lines);
        }

        #region lines
        private List<string> ReadLines()
        {
            if (!IsValid())
                return new List<string>();
            return new List<string>(System.IO.File.ReadAllLines(Path));
        }

        private bool WriteLines(List<string> lines)
        {
            if (string.IsNullOrEmpty(Path))
                return false;
            System.IO.File.WriteAllLines(Path, lines.ToArray());
            return true;
        }

        private static bool IsSection(string line)
        {
            string text = line.Trim();
            return text.StartsWith("[") && text.EndsWith("]");
        }

        private static int FindSection(List<string> lines, string section)
        {
            for (int i = 0; i < lines.Count; i++)
                if (IsSection(lines[i]) && string.Equals(lines[i].Trim().Trim('[', ']').Trim(), section, StringComparison.OrdinalIgnoreCase))
                    return i;
            return -1;
        }

        private static int FindKey(List<string> lines, string section, string key)
        {
            int start = FindSection(lines, section);
            if (start < 0)
                return -1;
            for (int i = start + 1; i < lines.Count && !IsSection(lines[i]); i++)
                if (string.Equals(KeyOf(lines[i]), key, StringComparison.OrdinalIgnoreCase))
                    return i;
            return -1;
        }

        /// <summary>The key of a "Key=Value" line, null for a comment, a blank line or a line without '='.</summary>
        private static string KeyOf(string line)
        {
            string text = line.Trim();
            if (text.Length == 0 || text[0] == ';' || text.IndexOf('=') <= 0)
                return null;
            return text.Substring(0, text.IndexOf('=')).Trim();
        }

        private static string ValueOf(string line)
        {
            return line.Substring(line.IndexOf('=') + 1).Trim();
        }
        #endregion
    }
}
