/*
 * Writes snapshots of a session's latest device push data to JSON files. Initialize must run
 * first: it reads the raw log config file, takes the logging type from its logType element and the
 * folder from directory or a default path, then prepares the folder through ClearDirectory.
 * WriteToFile serializes one session's endpoints while holding PushData.s_deviceDataLocker and
 * writes them to a per-session file. Errors during setup or writing switch the type to OFF, which
 * stops further writes until Initialize runs again.
 */
using BRARAREL.Common.Logging;
using static BRARAREL.MappingLayer.Common.Constants;
using System;
using System.Collections.Concurrent;
using System.Globalization;
using System.IO;
using System.Security;
using System.Text;
using System.Xml.Linq;
using BRARAREL.MappingLayer.Common;
using BRARAREL.Common.Utilities;

namespace BRARAREL.MappingLayer.Utilities
{
    class LogRawData
    {
        private string m_rawLogDir;
        /// <summary>
        /// Counts WriteToFile calls made while logging is on, including calls whose session is not
        /// found. It is never reset, so writes stop for good after 20000.
        /// </summary>
        private int m_currentFileCount;
        private LOGGING.RAW_LOGGING_TYPE m_logType;
        private static readonly Logger logger = Logger.GetLogger(typeof(LogRawData));

        /// <summary>
        /// A missing config file turns logging off and uses the default folder. A missing logType
        /// element is logged but leaves m_logType unchanged. A configured directory is used as
        /// written; only the default is expanded to a full path. Exceptions from XDocument.Load are
        /// not caught here.
        /// </summary>
        internal void Initialize()
        {
            string configFile = new DirectoryInfo(PathProvider.RawLogConfigFile).FullName;
            logger.Info("Reading Raw Log config file from: " + configFile);
            XDocument configXmlDocument = File.Exists(configFile) ? XDocument.Load(configFile) : null;
            if (configXmlDocument != null)
            {
                XElement logTypeXml = configXmlDocument.Root?.Element("logType");
                if (logTypeXml == null)
                {
                    logger.Error("There is missing 'logType' element in '" + configFile + "'.");
                }
                else
                    m_logType = GetRawLogType(logTypeXml.Value.Trim());
                string directory = configXmlDocument.Root?.Element("directory")?.Value.Trim();
                if (directory != null && directory.Length > 0)
                    m_rawLogDir = directory;
                else
                    m_rawLogDir = new DirectoryInfo(PathProvider.RawLogDirectory).FullName;

                // A false result switches logging off instead of failing Initialize.
                if (ClearDirectory())
                    logger.Info(string.Format("Raw data logging type {0} directory {1}", m_logType, m_rawLogDir));
                else
                {
                    logger.Error("Can't access to Raw Log directory " + m_rawLogDir);
                    m_logType = LOGGING.RAW_LOGGING_TYPE.OFF;
                }
            }
            else
            {
                logger.Info("Can't read Raw Logs config file, switch raw logging off");
                m_logType = LOGGING.RAW_LOGGING_TYPE.OFF;
                m_rawLogDir = new DirectoryInfo(PathProvider.RawLogDirectory).FullName;
            }
        }

        /// <summary>
        /// Does nothing and returns true while logging is off. Otherwise it creates the folder or
        /// deletes the files directly in it, leaving subfolders alone. The listed exceptions yield
        /// false; any other exception is logged as fatal and rethrown.
        /// </summary>
        internal bool ClearDirectory()
        {
            bool result = true;
            try
            {
                if (isLoggingEnabled())
                {
                    if (!Directory.Exists(m_rawLogDir))
                    {
                        Directory.CreateDirectory(m_rawLogDir);
                    }
                    else
                    {
                        DirectoryInfo directoryInfo = new DirectoryInfo(m_rawLogDir);
                        foreach (FileInfo file in directoryInfo.GetFiles())
                        {
                            file.Delete();
                        }
                    }
                }
            }
            catch (System.ArgumentException e)
            {
                logger.Error(e.Message, e);
                result = false;
            }
            catch (System.NotSupportedException e)
            {
                logger.Error(e.Message, e);
                result = false;
            }
            catch (System.UnauthorizedAccessException e)
            {
                logger.Error(e.Message, e);
                result = false;
            }
            catch (System.IO.IOException e)
            {
                logger.Error(e.Message, e);
                result = false;
            }
            catch (System.Security.SecurityException e)
            {
                logger.Error(e.Message, e);
                result = false;
            }
            catch (Exception e)
            {
                logger.Fatal(e.Message, e);
                result = false;
                throw;
            }
            return result;
        }

        private bool isLoggingEnabled()
        {
            return m_logType != LOGGING.RAW_LOGGING_TYPE.OFF;
        }

        /// <summary>
        /// Returns the written file path. Returns an empty string when logging is off, the 20000
        /// cap is reached, the session has no entry, or a handled error occurs.
        /// </summary>
        internal string WriteToFile(string sessionId, ConcurrentDictionary<string, DevicePushData> deviceData)
        {
            string fileName = string.Empty;
            try
            {
                if (isLoggingEnabled() && m_currentFileCount < 20000) //avoid to fill the disk
                {
                    m_currentFileCount++;
                    if (deviceData.TryGetValue(sessionId, out DevicePushData deviceCurrentData))
                    {
                        StringBuilder tempSession;
                        // The endpoints are read while holding the lock object that PushData
                        // exposes, so this read excludes other code holding the same lock.
                        lock (PushData.s_deviceDataLocker)
                        {
                            tempSession = new StringBuilder();
                            tempSession.Append('{');
                            foreach (var endPoint in deviceCurrentData.GetLastData().EndPoints)
                            {
                                if (endPoint.Key.Length > 0)
                                {
                                    // Empty keys are skipped. After '{' the length is 1, which
                                    // never exceeds the newline length plus one, so the first
                                    // endpoint is preceded only by a newline and each later one by
                                    // a comma and a newline.
                                    tempSession.AppendLine(tempSession.Length > Environment.NewLine.Length + 1 ? "," : string.Empty);
                                    // Each endpoint is written as "key" : {value}, where the
                                    // serialized value goes through CutTooLongLogData with a limit
                                    // of 500.
                                    tempSession.AppendFormat(CultureInfo.CurrentCulture, "\"{0}\" : {1}{2}{3}", endPoint.Key, '{', Convert.CutTooLongLogData(endPoint.Value.Serialize(), 500), '}');
                                }
                            }
                            tempSession.Append(Environment.NewLine + "}");
                        }
                        // HISTORY creates a new file on each call, named with a millisecond
                        // timestamp. Any other enabled type overwrites session<id>_last.json each
                        // time.
                        if (m_logType == LOGGING.RAW_LOGGING_TYPE.HISTORY)
                            fileName = string.Format(CultureInfo.InvariantCulture, "{0}\\session{1}_{2}.json", m_rawLogDir, sessionId, DateTime.Now.ToString("yyyyMMdd_HHmmss_fff", CultureInfo.InvariantCulture));
                        else
                            fileName = string.Format(CultureInfo.InvariantCulture, "{0}\\session{1}_last.json", m_rawLogDir, sessionId);
                        File.WriteAllText(fileName, tempSession.ToString());
                    }
                }
            }
            catch (ArgumentException e)
            {
                // Any handled failure switches logging off, and only Initialize can turn it on
                // again.
                logger.Error(e.Message, e);
                m_logType = LOGGING.RAW_LOGGING_TYPE.OFF;
            }
            catch (InvalidOperationException e)
            {
                logger.Error(e.Message, e);
                m_logType = LOGGING.RAW_LOGGING_TYPE.OFF;
            }
            catch (FormatException e)
            {
                logger.Error(e.Message, e);
                m_logType = LOGGING.RAW_LOGGING_TYPE.OFF;
            }
            catch (UnauthorizedAccessException e)
            {
                logger.Error(e.Message, e);
                m_logType = LOGGING.RAW_LOGGING_TYPE.OFF;
            }
            catch (NotSupportedException e)
            {
                logger.Error(e.Message, e);
                m_logType = LOGGING.RAW_LOGGING_TYPE.OFF;
            }
            catch (IOException e)
            {
                logger.Error(e.Message, e);
                m_logType = LOGGING.RAW_LOGGING_TYPE.OFF;
            }
            catch (SecurityException e)
            {
                logger.Error(e.Message, e);
                m_logType = LOGGING.RAW_LOGGING_TYPE.OFF;
            }
            catch (Exception e)
            {
                // Unexpected exceptions also switch logging off but are rethrown after being
                // logged.
                logger.Fatal(e.Message, e);
                m_logType = LOGGING.RAW_LOGGING_TYPE.OFF;
                throw;
            }
            return fileName;
        }

        internal string RawLogDir
        {
            get { return m_rawLogDir; }
        }

        /// <summary>
        /// Accepts only an integer string that names a defined RAW_LOGGING_TYPE value. For example,
        /// "abc" or a number outside the enum logs an error and yields OFF.
        /// </summary>
        internal static LOGGING.RAW_LOGGING_TYPE GetRawLogType(string logType)
        {
            LOGGING.RAW_LOGGING_TYPE result = LOGGING.RAW_LOGGING_TYPE.OFF;
            if (int.TryParse(logType, out int logTypeValue) && Enum.IsDefined(typeof(LOGGING.RAW_LOGGING_TYPE), logTypeValue))
            {
                result = (LOGGING.RAW_LOGGING_TYPE)logTypeValue;
            }
            else
                logger.Error("Unknown Raw Log type " + logType + ", raw logging has been switched off");

            return result;
        }
    }
}
