// Stand-in for the common Ixreto library: the in-memory INI that Profile reads and writes.
using System;
using System.Collections.Generic;

namespace Ixreto
{
    /// <summary>
    /// Sections of keys, each key holding its values in order (a string array is the key
    /// repeated). Sections and keys are matched without regard to case.
    /// </summary>
    public class HashIni
    {
        internal readonly Dictionary<string, Dictionary<string, List<string>>> sections_ =
            new Dictionary<string, Dictionary<string, List<string>>>(StringComparer.OrdinalIgnoreCase);

        public static HashIni CreateEmptyInstanceForSpecialUse()
        {
            return new HashIni();
        }

        internal List<string> Find(string section, string key)
        {
            Dictionary<string, List<string>> keys;
            List<string> values;
            if (sections_.TryGetValue(section, out keys) && keys.TryGetValue(key, out values))
                return values;
            return null;
        }

        internal void Set(string section, string key, List<string> values)
        {
            Dictionary<string, List<string>> keys;
            if (!sections_.TryGetValue(section, out keys))
            {
                keys = new Dictionary<string, List<string>>(StringComparer.OrdinalIgnoreCase);
                sections_.Add(section, keys);
            }
            keys[key] = values;
        }
    }
}
