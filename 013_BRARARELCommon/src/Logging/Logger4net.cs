/*
 * Implements ILogger on top of log4net. The first use of the type loads the log4net configuration
 * file from the application base directory into the repository of this assembly. Each level method
 * writes "source | message" at the matching log4net level and passes along the exception when
 * there is one.
 */
using System;
using System.Runtime.CompilerServices;
using BRARAREL.Common.Interfaces;
using log4net;
using log4net.Config;

namespace BRARAREL.Common.Logging
{
    public class Logger4net : ILogger
    {
        private readonly ILog m_logger;

        /// <summary>
        /// Set after the configuration call returns; a configuration failure in the static
        /// constructor leaves it false.
        /// </summary>
        internal static bool s_isInitialized;
        internal const string BASE_DIR = @"logs\";
        internal const string LOG4NET_FILE_NAME = "PRIVADOR.log4net.config";        
        
        internal Logger4net( ILog logger )
        {
            m_logger = logger;
        }

        internal Logger4net( string classType )
        {
            m_logger = LogManager.GetLogger( classType );
        }

        internal Logger4net( Type classType )
        {
            m_logger = LogManager.GetLogger( classType );
        }

        /// <summary>
        /// The static constructor runs once, before the first instance or static member is used, so
        /// configuration always comes before any logging through this class.
        /// </summary>
        static Logger4net()
        {
            Initialize();
        }

        internal static void Initialize()
        {
            // The file path is the application base directory combined with LOG4NET_FILE_NAME, for
            // example C:\App\ plus the file name.
            XmlConfigurator.Configure( LogManager.GetRepository( typeof(Logger4net).Assembly ),
                new System.IO.FileInfo( System.IO.Path.Combine( AppDomain.CurrentDomain.BaseDirectory, LOG4NET_FILE_NAME ) ) );
            s_isInitialized = true;
        }

        public void Debug( string message, string source = "" )
        {
            // typeof(Logger) is passed as log4net's stack boundary type, so location data resolves
            // to frames outside Logger. With an empty source the text starts with " | ".
            m_logger.Logger.Log(typeof(Logger), log4net.Core.Level.Debug, source + " | " + message, null);
        }

        public void Info( string message, string source ="" )
        {
            m_logger.Logger.Log( typeof(Logger), log4net.Core.Level.Info, source + " | " + message, null );
        }

        public void Warn( string message, string source = "")
        {
            m_logger.Logger.Log( typeof(Logger), log4net.Core.Level.Warn, source + " | " + message, null );
        }

        public void Warn( string message, System.Exception exception, string source = "")
        {
            m_logger.Logger.Log( typeof(Logger), log4net.Core.Level.Warn, source + " | " + message, exception );
        }

        public void Error( string message, string source="")
        {
            m_logger.Logger.Log( typeof(Logger), log4net.Core.Level.Error, source + " | " + message, null );
        }

        public void Error( string message, System.Exception exception, string source = "")
        {
            m_logger.Logger.Log( typeof(Logger), log4net.Core.Level.Error, source + " | " + message, exception );
        }

        public void Error( System.Exception exception, string source = "")
        {
            // With a null exception only "source | " is written, because the Message is read
            // through ?.
            m_logger.Logger.Log( typeof(Logger), log4net.Core.Level.Error, source + " | " + exception?.Message, exception );
        }

        public void Fatal( string message, string source = "")
        {
            m_logger.Logger.Log( typeof(Logger), log4net.Core.Level.Fatal, source + " | " + message, null );
        }

        public void Fatal( string message, System.Exception exception, string source = "" )
        {
            m_logger.Logger.Log( typeof(Logger), log4net.Core.Level.Fatal, source + " | " + message, exception );
        }
    }
}
