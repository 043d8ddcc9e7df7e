/*
 * Provides the project-wide logging front end. Logger instances only hold a module name, while one
 * static provider set by SetHostLogger receives every message from every instance; until it is
 * set, all logging calls do nothing. Each message is tagged with the managed thread id and the
 * first calling method outside Logger, which is found by walking the stack. LogEnteringMethod,
 * LogInsideMethod and LogLeavingMethod must be called in that order with the same LogData to
 * report elapsed times.
 */
using Newtonsoft.Json.Linq;
using BRARAREL.Common.Interfaces;
using System;
using System.Diagnostics;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Security;

namespace BRARAREL.Common.Logging
{
    /// <summary>
    /// Carries the timing state from LogEnteringMethod to the later inside and leaving calls;
    /// StartTime is set in UTC when the object is created.
    /// </summary>
    public class LogData
    {
        internal string MethodName { get; set; } = "<UNKNOWN>";
        internal DateTime StartTime { get; set; } = DateTime.UtcNow;
    }

    public class Logger
    {
        /// <summary>
        /// Shared by all Logger instances, so replacing it through SetHostLogger redirects output
        /// from loggers created earlier as well.
        /// </summary>
        private static ILogger s_loggerProvider;
        private readonly string m_assemblyModule = string.Empty;

        /// <summary>
        /// A null type does not throw; it gives a logger whose module name is "unknown".
        /// </summary>
        public static Logger GetLogger(Type classType)
        {
            if (classType != null)
            {
                return new Logger(classType);
            }

            return new Logger("unknown");
        }

        public static Logger GetLogger(string classType)
        {
            return new Logger(classType);
        }

        private Logger( Type classType )
        {
            m_assemblyModule = classType.FullName;
        }

        private Logger( string classType )
        {
            m_assemblyModule = classType;
        }

        // Use this instead constructor of ILogger
        public static void SetHostLogger( ILoggerHost hostLogger )
        {
            // Wraps the host in a LoggerHost and stores it statically, replacing any previous
            // provider for every Logger instance.
            s_loggerProvider = new LoggerHost( hostLogger );
        }

        /// <summary>
        /// CallerMemberName fills callerName with the calling method's name. A LogData is returned
        /// even when logger is null, so the caller can still pass it on; with a null logger the ?.
        /// skips the whole Info call, including the interpolation that reads
        /// logger.m_assemblyModule.
        /// </summary>
        public static LogData LogEnteringMethod( Logger logger, [CallerMemberName]string callerName = "" )
        {
            var logData = new LogData() { MethodName = callerName };
            logger?.Info( $"Entering: {logger.m_assemblyModule}.{logData.MethodName} method." );
            return logData;
        }

        public static void LogInsideMethod( Logger logger, LogData logData, string message )
        {
            if ( logData != null )
            {
                // Elapsed time is the UTC tick difference (1 tick = 100 ns): a StartTime of
                // 10:00:00.000 and a current time of 10:00:01.2345 give 12,345,000 ticks, printed
                // as 1,234.50 millisec under a culture that groups thousands with commas.
                TimeSpan ts = new TimeSpan( DateTime.UtcNow.Ticks - logData.StartTime.Ticks );
                logger?.Info( $"Inside: {logger.m_assemblyModule}.{logData.MethodName} method ({message}) - {ts.TotalMilliseconds:N2} millisec." );           
            }
            else
            {
                logger?.Error($"Log inside method ({message}) - log data is empty!");
            }
        }

        /// <summary>
        /// Logs the total time since LogEnteringMethod; a null LogData is reported as an error
        /// instead.
        /// </summary>
        public static void LogLeavingMethod( Logger logger, LogData logData )
        {
            if ( logData != null )
            {
                var timeSpan = new TimeSpan( DateTime.UtcNow.Ticks - logData.StartTime.Ticks );
                logger?.Info( $"Leaving: {logger.m_assemblyModule}.{logData.MethodName} method - {timeSpan.TotalMilliseconds:N2} millisec." );                
            }
            else
            {
                logger?.Error( $"Log leaving method - log data is empty!" );  
            }
}

        /// <summary>
        /// All level methods forward to the static provider and are silent while no provider is
        /// set.
        /// </summary>
        public void Debug( string message )
        {
            s_loggerProvider?.Debug( message, ExpandSourceInformation() );
        }

        public void Info( string message )
        {
            s_loggerProvider?.Info( message, ExpandSourceInformation() );
        }

        public void Warn( string message )
        {
            s_loggerProvider?.Warn( message, ExpandSourceInformation() );
        }

        public void Warn( string message, System.Exception exception )
        {
            s_loggerProvider?.Warn( message, exception, ExpandSourceInformation() );
        }

        public void Error( string message )
        {
            s_loggerProvider?.Error( message, ExpandSourceInformation() );
        }

        public void Error( string message, System.Exception exception )
        {
            s_loggerProvider?.Error( message, exception, ExpandSourceInformation() );
        }

        public void Error(System.Exception exception)
        {
            s_loggerProvider?.Error( exception, ExpandSourceInformation() );
        }

        public void Fatal( string message )
        {
            s_loggerProvider?.Fatal( message, ExpandSourceInformation() );
        }

        public void Fatal(string message, System.Exception exception)
        {
            s_loggerProvider?.Fatal( message, exception, ExpandSourceInformation() );
        }

        /// <summary>
        /// Produces text such as "[7] | Shop.OrderService.Submit". If no frame is found, the type
        /// name falls back to m_assemblyModule and the method name is empty; any exception results
        /// in an empty string.
        /// </summary>
        private string ExpandSourceInformation()
        {
            string strLocation = string.Empty;
            try
            {
                StackFrame locationFrame = GetLocationFrame();
                strLocation = string.Format(
                    CultureInfo.InvariantCulture,
                    "[{0}] | {1}.{2}",
                    System.Environment.CurrentManagedThreadId,
                    locationFrame?.GetMethod().DeclaringType?.FullName ?? m_assemblyModule,
                    locationFrame?.GetMethod().Name ?? string.Empty
                );
            }
            catch
            {
            }

            return strLocation;
        }

        /// <summary>
        /// The first loop stops at the first frame declared by Logger, normally this method itself.
        /// The second loop skips the remaining Logger frames, such as ExpandSourceInformation, Info
        /// and LogEnteringMethod, so the frame found is the code that called into Logger. If every
        /// frame belongs to Logger, null is returned.
        /// </summary>
        private static StackFrame GetLocationFrame()
        {
            StackFrame locationFrame = null;

            try
            {
                StackTrace stackTrace = new StackTrace();

                // Walk the stack trace toward the outermost method
                int frameIndex;
                for (frameIndex = 0; frameIndex < stackTrace.FrameCount; frameIndex++)
                {
                    StackFrame stackFrame = stackTrace.GetFrame(frameIndex);
                    if (stackFrame != null && stackFrame.GetMethod().DeclaringType == typeof(Logger))
                    {
                        break;
                    }
                }

                // Walk to the first method that is not within the Logger class
                for (; frameIndex < stackTrace.FrameCount; frameIndex++)
                {
                    StackFrame stackFrame = stackTrace.GetFrame(frameIndex);
                    if (stackFrame != null && stackFrame.GetMethod().DeclaringType != typeof(Logger))
                    {
                        break;
                    }
                }

                // Set the stack frame if it was found
                if (frameIndex < stackTrace.FrameCount)
                {
                    // Reached only when the second loop stopped before the end of the stack.
                    locationFrame = stackTrace.GetFrame(frameIndex);
                }
            }
            catch (SecurityException)
            {
            }

            return locationFrame;
        }

        /// <summary>
        /// True once SetHostLogger has stored a provider.
        /// </summary>
        public static bool IsActive()
        {
            return (s_loggerProvider != null);
        }
    }
}
