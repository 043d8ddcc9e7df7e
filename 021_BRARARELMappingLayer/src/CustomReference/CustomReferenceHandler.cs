/*
 * Opens a custom reference chosen by an external request. The referenceId parameter is looked up
 * among the custom references of the session's device data, and the match is opened according to
 * its type. PDF and HTML entries are opened as local files only if they exist, URL entries go
 * straight to the opener, and other types are ignored. A missing id, an unknown id or a missing
 * file falls back to opening the help error file. Failures the handler expects are logged and
 * swallowed; anything else is logged as fatal and rethrown.
 */
using BRARAREL.Common.Interfaces;
using BRARAREL.Common.Logging;
using BRARAREL.MappingLayer.Common;
using System;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Threading.Tasks;

namespace BRARAREL.MappingLayer.CustomReference
{
    /// <summary>
    ///     Custom reference information
    /// </summary>
    internal class CustomReferenceInfo
    {
        /// <summary>
        /// Matched against the request's referenceId with ordinal string equality.
        /// </summary>
        public string ID { get; set; }
        /// <summary>
        /// Selects how the reference is opened. Only PDF, HTML and URL are acted on, compared
        /// case-sensitively.
        /// </summary>
        public string Type { get; set; }
        /// <summary>
        /// A file path for PDF and HTML, an address for URL.
        /// </summary>
        public string InnerText { get; set; }
    }

    internal class CustomReferenceHandler
    {
        private static readonly Logger logger = Logger.GetLogger(typeof(CustomReferenceHandler));
        private readonly ISession m_session;
        private IOpenDocumentByFileType m_openDocumentByFileType;

        public CustomReferenceHandler(ISession session, IOpenDocumentByFileType openDocumentByFileType)
        {
            m_session = session;
            m_openDocumentByFileType = openDocumentByFileType;
        }

        /// <summary>
        ///     Open Custom reference by referenceId attribute
        /// </summary>
        /// <param name="requestParameters">parameters from external request</param>
        internal virtual async Task CustomReference(RequestEndpointParameters requestParameters)
        {
            if (requestParameters.Contains("referenceId"))
            {
                // References are fetched from the session cache by this handler's session id on
                // every call.
                var references = await WebTechUDCWrapper.SessionCache.GetSession(m_session.SessionId).DeviceData.GetCustomReferences();
                // The request value is converted to a string with the current culture so it can be
                // compared with the string IDs.
                var customReferenceId = Convert.ToString(requestParameters.GetParameterValue("referenceId", 1), CultureInfo.CurrentCulture);
                CustomReferenceInfo entity = references.Find(c => c.ID == customReferenceId);
                if (entity == null)
                {
                    logger.Error("Not find custom reference identifier");
                    OpenReferenceError();
                }
                else
                {
                    OpenCustomReference(entity);
                }
            }
            else
            {
                logger.Error($"Unspecified custom reference identifier");
                OpenReferenceError();
            }
        }

        /// <summary>
        ///     Open Custom reference by type
        /// </summary>
        /// <param name="entity">custom reference info</param>
        protected virtual void OpenCustomReference(CustomReferenceInfo entity)
        {
            // Types other than these three fall through without opening anything or logging.
            switch (entity.Type)
            {
                case "PDF":
                case "HTML":
                    OpenFile(entity.InnerText);
                    break;
                // URL only
                case "URL":
                    // URL values are not checked, and unlike file paths, exceptions from the
                    // opener are not caught here.
                    m_openDocumentByFileType.Start(entity.InnerText);
                    break;
            }
        }

        /// <summary>
        ///     Open custom reference file
        /// </summary>
        /// <param name="filePath">path to pdf, html or txt file</param>
        protected virtual void OpenFile(string filePath)
        {
            // A missing file opens the error document rather than throwing.
            if (File.Exists(filePath))
            {
                try
                {
                    m_openDocumentByFileType.Start(filePath);
                }
                catch (Win32Exception w32Error)
                {
                    logger.Error("Failed to open custom reference file (file not found or could not be open)", w32Error);
                }
                catch (ObjectDisposedException objDisErr)
                {
                    logger.Error("Failed to open custom reference file (process has been disposed)", objDisErr);
                }
                catch (FileNotFoundException notFoundErr)
                {
                    logger.Error("Failed to open custom reference file (invalid path)", notFoundErr);
                }
                catch (Exception err)
                {
                    // Unexpected exceptions are logged as fatal and rethrown to the caller. The
                    // three cases above are logged and swallowed.
                    logger.Fatal("Failed to open custom reference file", err);
                    throw;
                }
            }
            else
            {
                logger.Error("Custom reference file does not exist: " + filePath);
                OpenReferenceError();
            }
        }

        /// <summary>
        ///     Open error file, if custom reference file does not exist
        /// </summary>
        protected virtual void OpenReferenceError()
        {
            try
            {
                // Opens the help error file with the same catch policy as OpenFile. If this fails,
                // there is no further fallback.
                m_openDocumentByFileType.Start(PathProvider.HelpErrorFile);
            }
            catch (Win32Exception w32Error)
            {
                logger.Error("Failed to open custom reference error (file not found or could not be open)", w32Error);
            }
            catch (ObjectDisposedException objDisErr)
            {
                logger.Error("Failed to open custom reference error (process has been disposed)", objDisErr);
            }
            catch (FileNotFoundException notFoundErr)
            {
                logger.Error("Failed to open custom reference error (invalid path)", notFoundErr);
            }
            catch (Exception err)
            {
                logger.Fatal("Failed to open custom reference error", err);
                throw;
            }
        }
    }
}
