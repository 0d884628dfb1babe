// Stand-in for the Common.Helper library's Logger (not served by any registry): only the members
// that AutomaticCashManager calls, each writing one time-stamped line to standard error.
using System;

namespace Common.Helper
{
    public static class Logger
    {
        public static void Error(Exception ex)
        {
            Write("ERROR", ex?.ToString());
        }

        public static void Error(string message)
        {
            Write("ERROR", message);
        }

        public static void VerboseInfo(string message)
        {
            Write("VERBOSE", message);
        }

        public static void DebugInfo(string message)
        {
            Write("DEBUG", message);
        }

        private static void Write(string level, string message)
        {
            Console.Error.WriteLine("{0:yyyy-MM-dd HH:mm:ss.fff} {1} {2}", DateTime.Now, level, message);
        }
    }
}
