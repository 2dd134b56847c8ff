// Stand-in for Maps.Common.Utils.Logging, the maker's logging library, which no registry serves.
// It writes each entry as one line to the console.
using System;

namespace Maps.Common.Utils.Logging
{
    public enum LogSeverity
    {
        Profiling
    }

    public static class Log
    {
        public static void Write(string message, LogSeverity severity, string category, string originator)
        {
            Console.WriteLine(@"[{0}] {1} {2}: {3}", severity, category, originator, message);
        }
    }
}
