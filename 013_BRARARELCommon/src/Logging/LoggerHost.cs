/*
 * Implements ILogger by forwarding every message to an ILoggerHost's WriteLine together with the
 * matching LoggingLevel and the source text. Overloads that take an exception join the message and
 * the exception's ToString text with a newline. If the host is null, every call is silently
 * skipped.
 */
namespace BRARAREL.Common.Logging
{
    using BRARAREL.Common.Interfaces;
    using System;
    using System.Diagnostics;
    using System.Globalization;
    using System.Runtime.CompilerServices;

    public class LoggerHost : ILogger
    {
        private readonly ILoggerHost m_logger;

        internal LoggerHost( ILoggerHost logger )
        {
            m_logger = logger;
        }

        public void Debug( string message, string source = "" )
        {
            m_logger?.WriteLine( message, LoggingLevel.Debug, source);
        }

        public void Info( string message, string source = "" )
        {
            m_logger?.WriteLine( message, LoggingLevel.Info, source);
        }

        public void Warn( string message, string source = "" )
        {
            m_logger?.WriteLine( message, LoggingLevel.Warn, source);
        }

        public void Warn( string message, System.Exception exception, string source = "" )
        {
            // With the invariant culture, message "Save failed" and an IOException produce "Save
            // failed", a newline, then the exception's type, message and stack trace.
            m_logger?.WriteLine( string.Format(CultureInfo.InvariantCulture, "{0}\n{1}", message, exception), LoggingLevel.Warn, source);
        }

        public void Error( string message, string source = "" )
        {
            m_logger?.WriteLine( message, LoggingLevel.Error, source);
        }

        public void Error( string message, System.Exception exception, string source = "")
        {
            m_logger?.WriteLine( string.Format(CultureInfo.InvariantCulture, "{0}\n{1}", message, exception), LoggingLevel.Error, source);
        }

        public void Error( System.Exception exception, string source = "")
        {
            // Writes only the exception's ToString text, with no leading message line.
            m_logger?.WriteLine( string.Format("{0}", exception), LoggingLevel.Error, source);
        }

        public void Fatal( string message, string source = "")
        {
            m_logger?.WriteLine( message, LoggingLevel.Fatal, source);
        }

        public void Fatal( string message, System.Exception exception, string source = "")
        {
            m_logger?.WriteLine( string.Format( CultureInfo.InvariantCulture, "{0}\n{1}", message, exception ), LoggingLevel.Fatal, source );
        }
    }
}
