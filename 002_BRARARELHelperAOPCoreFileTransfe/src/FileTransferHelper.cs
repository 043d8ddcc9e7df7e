using BRARAREL.Common.FileTransfer;
using BRARAREL.Common.Interfaces;
using BRARAREL.Common.Interfaces.FileTransfer;
using BRARAREL.Common.Logging;
using BRARAREL.Helper.AOPCore.Common;
using BRARAREL.Helper.AOPCore.FileTransfer.Common.Constants;
using System.Threading.Tasks;


namespace BRARAREL.Helper.AOPCore.FileTransfer
{
    /// <summary>
    /// File transfer helper
    /// </summary>
    public class FileTransferHelper : BaseHelper, IFileTransferHelper
    {
        /// <summary>
        /// Logger
        /// </summary>
        private static readonly Logger logger = Logger.GetLogger(typeof(FileTransferHelper));

        /// <summary>
        /// Host file transfer helper
        /// </summary>
        private HostFileHelper m_hostFileHelper;

        /// <summary>
        /// Translate helper
        /// </summary>
        private TranslateHelper m_translateHelper;

        /// <summary>
        /// Validation file transfer helper
        /// </summary>
        private ValidationFileHelper m_validationFileHelper;

        /// <summary>
        /// Device and extended property file transfer helper
        /// </summary>
        private DeviceAndExtendedPropertyFileHelper m_deviceAndExtendedPropertyFileHelper;

        /// <summary>
        /// Initializes one concrete AOP based simple helper
        /// </summary>
        /// <param name="session">The current session</param>
        /// <param name="startpointId">The start point ID of current helper</param>
        public override void Init(ISession session, string startpointId)
        {
            base.Init(session, startpointId);

            InitHelpers();
        }

        /// <summary>
        /// Initializ all sub-helpers(host, translate, validation, device and extended property)
        /// </summary>
        private void InitHelpers()
        {
            m_hostFileHelper = new HostFileHelper(Session);

            m_translateHelper = new TranslateHelper(Session);

            m_validationFileHelper = new ValidationFileHelper(Session);

            m_deviceAndExtendedPropertyFileHelper = new DeviceAndExtendedPropertyFileHelper(Session);
        }

        /// <summary>
        /// Upload files from device, finally save files into extended property
        /// </summary>
        /// <param name="parameters">Data required by file transfer helper</param>
        public async void Upload(FileTransferParams parameters)
        {
            if (CheckRequiredParams(parameters))
            {
                if (CommonInformationHelper.IsControllerOnline)
                {
                    m_translateHelper.Translate(parameters);

                    parameters.SourceType = TargetSourceSinkType.DEVICE;

                    parameters.SinkType = TargetSourceSinkType.EXTENDED_PROPERTY;

                    SetFilesAndLogMessage(await m_deviceAndExtendedPropertyFileHelper.GetFiles(parameters).ConfigureAwait(false), parameters, m_deviceAndExtendedPropertyFileHelper, "Failed to upload files during getting files from device", "Files uploaded successfully", "Failed to upload files during saving files to extended property");
                }
                else
                {
                    logger.Error("Upload is unavailable when controller is offline");
                }
            }
        }

        /// <summary>
        /// Download files from extended property, finally save files into device
        /// </summary>
        /// <param name="parameters">Data required by file transfer helper</param>
        public async void Download(FileTransferParams parameters)
        {
            if (CheckRequiredParams(parameters))
            {
                if (CommonInformationHelper.IsControllerOnline)
                {
                    m_translateHelper.Translate(parameters);

                    parameters.SourceType = TargetSourceSinkType.EXTENDED_PROPERTY;

                    parameters.SinkType = TargetSourceSinkType.DEVICE;

                    SetFilesAndLogMessage(await m_deviceAndExtendedPropertyFileHelper.GetFiles(parameters).ConfigureAwait(false), parameters, m_deviceAndExtendedPropertyFileHelper, "Failed to download files during getting files from extended property", "Files downloaded successfully", "Failed to download files during saving to device");
                }
                else
                {
                    logger.Error("Download is unavailable when controller is offline");
                }
            }
        }

        /// <summary>
        /// Import configuration from local file to validation helper, finally save files into extended property
        /// </summary>
        /// <param name="parameters">Data required by file transfer helper</param>
        public async void Import(FileTransferParams parameters)
        {
            if (CheckRequiredParams(parameters))
            {
                if (m_hostFileHelper.IsFileTransferSupported())
                {
                    m_translateHelper.Translate(parameters);

                    parameters.SourceType = TargetSourceSinkType.LOCAL;

                    parameters.SinkType = TargetSourceSinkType.EXTENDED_PROPERTY;

                    FileObject[] files = await m_hostFileHelper.GetFiles(parameters).ConfigureAwait(false);

                    if ((files != null) && (files.Length > 0))
                    {
                        string validationResult = await m_validationFileHelper.SetFiles(files, parameters).ConfigureAwait(false);

                        if (validationResult == FileTransferConstants.SUCCESS)
                        {
                            string result = await m_deviceAndExtendedPropertyFileHelper.SetFiles(files, parameters).ConfigureAwait(false);

                            if (result == FileTransferConstants.SUCCESS)
                            {
                                logger.Info("Files imported successfully");
                            }
                            else
                            {
                                logger.Error("Failed to import files during setting files to extended property, message: " + result);
                            }
                        }
                        else
                        {
                            logger.Error("Files validation failed");
                        }
                    }
                    else
                    {
                        logger.Warn("Getting no files from dialog");
                    }
                }
                else
                {
                    logger.Error("File transfer is not supported by the host");
                }
            }
        }

        /// <summary>
        /// Export configuration from extended property, then save files into local file
        /// </summary>
        /// <param name="parameters">Data required by file transfer helper</param>
        public async void Export(FileTransferParams parameters)
        {
            if (CheckRequiredParams(parameters))
            {
                if (m_hostFileHelper.IsFileTransferSupported())
                {
                    m_translateHelper.Translate(parameters);

                    parameters.SourceType = TargetSourceSinkType.EXTENDED_PROPERTY;

                    parameters.SinkType = TargetSourceSinkType.LOCAL;

                    SetFilesAndLogMessage(await m_deviceAndExtendedPropertyFileHelper.GetFiles(parameters).ConfigureAwait(false), parameters, m_hostFileHelper, "Failed to export files during getting files from extended property", "Files exported successfully", "Failed to export files during setting files to local");
                }
                else
                {
                    logger.Error("File transfer is not supported by the host");
                }
            }
        }

        /// <summary>
        /// Check if upload operation should be enabled
        /// </summary>
        /// <param name="parameters">Data required by file transfer helper</param>
        /// <returns>If file upload to host is enabled</returns>
        public bool IsUploadEnabled(FileTransferParams parameters)
        {
            return CommonInformationHelper.IsControllerOnline;
        }

        /// <summary>
        /// Check if download operation should be enabled
        /// </summary>
        /// <param name="parameters">Data required by file transfer helper</param>
        /// <returns>If file download to device is enabled</returns>
        public async Task<bool> IsDownloadEnabled(FileTransferParams parameters)
        {
            bool result = false;

            if (CommonInformationHelper.IsControllerOnline && parameters != null)
            {
                result = await ThereAreFilesInExtendedProperty(parameters).ConfigureAwait(false);
            }
            else
            {
                logger.Info("Controller is not online");
            }

            return result;
        }

        /// <summary>
        /// Check if import operation should be enabled
        /// </summary>
        /// <param name="parameters">Data required by file transfer helper</param>
        /// <returns>If import from local is enabled</returns>
        public bool IsImportEnabled(FileTransferParams parameters)
        {
            return m_hostFileHelper.IsFileTransferSupported();
        }

        /// <summary>
        /// Check if export operation should be enabled
        /// </summary>
        /// <param name="parameters">Data required by file transfer helper</param>
        /// <returns>If export to local is enabled</returns>
        public async Task<bool> IsExportEnabled(FileTransferParams parameters)
        {
            bool result = false;

            if (m_hostFileHelper.IsFileTransferSupported() && parameters != null)
            {
                result = await ThereAreFilesInExtendedProperty(parameters).ConfigureAwait(false);
            }
            else
            {
                logger.Info("File transfer is not supported by host");
            }

            return result;
        }

        /// <summary>
        /// Check if file transfer parameters is valid
        /// </summary>
        /// <param name="parameters">Data required by file transfer helper</param>
        /// <returns>test result</returns>
        private static bool CheckRequiredParams(FileTransferParams parameters)
        {
            var result = false;

            var customHelperInfo = parameters.CustomHelper;

            if (customHelperInfo == null)
            {
                logger.Error("CustomHelper missing in FileTransferParameter");
            }
            else if (string.IsNullOrEmpty(customHelperInfo.Assembly))
            {
                logger.Error("Assembly name missing in CustomHelper of FileTransferParameter");
            }
            else if (string.IsNullOrEmpty(customHelperInfo.ClassName))
            {
                logger.Error("Class name(Value) missing in CustomHelper of FileTransferParameter");
            }
            else
            {
                result = true;
            }

            return result;
        }

        /// <summary>
        /// Set files and log the message
        /// </summary>
        /// <param name="files">File object collection to be saved to external place</param>
        /// <param name="parameters">Data required by file transfer helper</param>
        /// <param name="fileSinkHelper">Helper of file sink</param>
        /// <param name="noFilesMessage">Messages if no files are got from file source</param>
        /// <param name="successMessage">Message if there's no file transfer failure</param>
        /// <param name="failedMessage">Messages if file transfer fails</param>
        private static async void SetFilesAndLogMessage(FileObject[] files, FileTransferParams parameters, IFileSink fileSinkHelper, string noFilesMessage, string successMessage, string failedMessage)
        {
            if (files != null && files.Length > 0)
            {
                string result = await fileSinkHelper.SetFiles(files, parameters).ConfigureAwait(false);

                if (result == FileTransferConstants.SUCCESS)
                {
                    logger.Info(successMessage);
                }
                else
                {
                    logger.Error(failedMessage + ", message: " + result);
                }
            }
            else
            {
                logger.Info(noFilesMessage);
            }
        }

        /// <summary>
        /// Check if there are saved files in extended property
        /// </summary>
        /// <param name="parameters">Data required by file transfer helper</param>
        /// <returns>If there are files in extended property</returns>
        private async Task<bool> ThereAreFilesInExtendedProperty(FileTransferParams parameters)
        {
            bool result = false;

            parameters.SourceType = TargetSourceSinkType.EXTENDED_PROPERTY;

            FileObject[] files = await m_deviceAndExtendedPropertyFileHelper.GetFiles(parameters).ConfigureAwait(false);

            if (files != null && files.Length > 0)
            {
                result = true;
            }
            else
            {
                logger.Info("Files not found in extended property");
            }

            return result;
        }


        #region IDisposable Support

        /// <summary>
        /// Whether the object is disposed or not
        /// </summary>
        private bool DisposedValue { get; set; }

        /// <summary>
        /// Releases resources
        /// </summary>
        /// <param name="disposing">Whether the object is disposing or not</param>
        protected override void Dispose(bool disposing)
        {
            logger.Info("Dispose method is called.");
            if (!DisposedValue)
            {
                if (disposing)
                {
                    m_hostFileHelper.Dispose();
                }

                DisposedValue = true;
            }

            base.Dispose(disposing);
        }

        #endregion
    }

}
