// Stand-in for the host engineering program's log, which the host hands to the add-on (ILoggerHost): the
// add-on's warnings and errors go to the console's error stream.
using System;
using BRARAREL.Common.Interfaces;

namespace Host
{
    public class HostLog : ILoggerHost
    {
        public void WriteLine(string message, LoggingLevel level, string source = "")
        {
            if (level >= LoggingLevel.Warn)
            {
                Console.Error.WriteLine($"log {level}: {message} ({source})");
            }
        }
    }
}
