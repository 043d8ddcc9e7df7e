/*
 * Defines the severity levels, ordered from Trace at zero to Fatal, and the single write call
 * through which core sends log lines to the host.
 */
namespace BRARAREL.Common.Interfaces
{
    public enum LoggingLevel
    {
        Trace,
        Debug,
        Info,
        Warn,
        Error,
        Fatal
    }

    /// <summary>
    /// This interface is supplied to the PRIVADORCore through the Host
    /// </summary>
    public interface ILoggerHost
    {
        void WriteLine(string message, LoggingLevel level, string source = "");
    }
}
