// Stand-in for the common Ixreto library: reads and writes INI files into a HashIni.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Ixreto
{
    public static class Profile
    {
        /// <summary>
        /// "[Section]" lines, "Key=Value" lines split at the first '=', ';' comments, UTF-8.
        /// An unreadable file throws when throwOnError is set, else gives an empty HashIni.
        /// </summary>
        public static HashIni ReadAll(string path, bool throwOnError)
        {
            HashIni ini = new HashIni();
            string[] lines;
            try
            {
                lines = File.ReadAllLines(path, Encoding.UTF8);
            }
            catch (Exception)
            {
                if (throwOnError)
                    throw;
                return ini;
            }
            string section = string.Empty;
            foreach (string raw in lines)
            {
                string line = raw.Trim();
                if (line.Length == 0 || line.StartsWith(";"))
                    continue;
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    section = line.Substring(1, line.Length - 2).Trim();
                    continue;
                }
                int eq = line.IndexOf('=');
                if (eq < 0)
                    continue;
                string key = line.Substring(0, eq).Trim();
                List<string> values = ini.Find(section, key);
                if (values == null)
                {
                    values = new List<string>();
                    ini.Set(section, key, values);
                }
                values.Add(line.Substring(eq + 1));
            }
            return ini;
        }

        public static bool WriteAll(string path, HashIni ini)
        {
            StringBuilder sb = new StringBuilder();
            foreach (KeyValuePair<string, Dictionary<string, List<string>>> section in ini.sections_)
            {
                sb.Append('[').Append(section.Key).Append("]\r\n");
                foreach (KeyValuePair<string, List<string>> key in section.Value)
                    foreach (string value in key.Value)
                        sb.Append(key.Key).Append('=').Append(value).Append("\r\n");
            }
            File.WriteAllText(path, sb.ToString(), Encoding.UTF8);
            return true;
        }

        public static bool GetString(string section, string key, string defaultValue, out string value, HashIni ini)
        {
            List<string> values = ini.Find(section, key);
            bool found = values != null && values.Count != 0;
            value = found ? values[0] : defaultValue;
            return found;
        }

        public static bool GetInt(string section, string key, int defaultValue, out int value, HashIni ini)
        {
            string s;
            if (GetString(section, key, null, out s, ini) && int.TryParse(s.Trim(), out value))
                return true;
            value = defaultValue;
            return false;
        }

        public static bool GetStringArray(string section, string key, out string[] values, HashIni ini)
        {
            List<string> found = ini.Find(section, key);
            values = found == null ? null : found.ToArray();
            return found != null;
        }

        public static bool WriteString(string section, string key, string value, HashIni ini)
        {
            ini.Set(section, key, new List<string> { value ?? string.Empty });
            return true;
        }

        public static bool WriteInt(string section, string key, int value, HashIni ini)
        {
            return WriteString(section, key, value.ToString(), ini);
        }

        public static bool WriteStringArray(string section, string key, string[] values, HashIni ini)
        {
            ini.Set(section, key, new List<string>(values));
            return true;
        }
    }
}
