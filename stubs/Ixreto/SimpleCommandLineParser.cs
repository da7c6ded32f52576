// Stand-in for the common Ixreto library: splits a command line into switches and arguments.
using System;
using System.Collections.Generic;

namespace Ixreto
{
    /// <summary>
    /// "/name" or "-name" is a switch; anything else is a plain argument. The indexer gives ""
    /// for a switch given and null for one absent.
    /// </summary>
    public class SimpleCommandLineParser
    {
        readonly Dictionary<string, string> switches_ = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        readonly List<string> arguments_ = new List<string>();

        public SimpleCommandLineParser(string[] args)
        {
            foreach (string arg in args)
            {
                if (arg.Length > 1 && (arg[0] == '/' || arg[0] == '-') && arg.IndexOfAny(new[] { '/', '\\', '.' }, 1) < 0)
                    switches_[arg.Substring(1)] = string.Empty;
                else
                    arguments_.Add(arg);
            }
        }

        public string this[string name]
        {
            get { string value; return switches_.TryGetValue(name, out value) ? value : null; }
        }

        public string[] Arguments
        {
            get { return arguments_.ToArray(); }
        }
    }
}
