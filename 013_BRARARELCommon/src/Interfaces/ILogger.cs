/*
 * Defines the logging calls that startpoints receive from core, one method family per severity.
 */
using System;

namespace BRARAREL.Common.Interfaces
{
    /// <summary>
    /// This interface is supplied to the PRIVADORRun startpoints through Core
    /// </summary>
    public interface ILogger
    {
        void Debug(string message, string source);
        void Info(string message, string source);
        void Warn(string message, string source);
        /// <summary>
        /// Warn, Error and Fatal have overloads that carry an exception, and Error also accepts an
        /// exception without a message.
        /// </summary>
        void Warn(string message, System.Exception exception, string source);
        void Error(string message, string source);
        void Error(string message, System.Exception exception, string source);
        void Error(System.Exception exception, string source);
        void Fatal(string message, string source);
        void Fatal(string message, System.Exception exception, string source);
    }
}
