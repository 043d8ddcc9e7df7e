/*
 * Moves files between the workstation and the configuration view for two hosts, chosen by
 * Session.HostId. For "RAIDER" both directions go to the host file provider. For "DralaTia" the
 * service uses Windows Forms open and save dialogs that it owns. On import the chosen files are
 * checked for count, extension order and size, then each byte becomes two hex digits plus a comma
 * in a FileObject. On export that text is parsed back to bytes, all files are packed into one
 * in-memory zip and written to the path picked in the save dialog.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using BRARAREL.AOPBridge.Common;
using BRARAREL.AOPBridge.Properties;
using BRARAREL.Common;
using BRARAREL.Common.FileTransfer;
using BRARAREL.Common.Interfaces.FileTransfer;
using BRARAREL.Common.Logging;
using BRARAREL.Common.PopupMessage;
using BRARAREL.MappingLayer;

namespace BRARAREL.AOPBridge.Services.FileTransfer
{
    /// <summary>
    /// Provides file transfer operations
    /// </summary>
    public class FileTransferService : IFileSink, IFileSource, IFileTransferSupported, IDisposable
    {
        private static readonly Logger logger = Logger.GetLogger(typeof(FileTransferService));

        /// <summary>
        /// Radix passed to Convert.ToByte when the hex text is parsed back into bytes; it matches
        /// the "x2" format used on import.
        /// </summary>
        internal const int FILE_TRANSFER_BYTE_VALUE = 16; // base16 in hex
        internal const string FILE_TRANSFER_PADDING_VALUE = "0";
        /// <summary>
        /// Written after every hex byte on import and split on during export.
        /// </summary>
        internal const char FILE_DATA_SEPARATOR = ',';
        /// <summary>
        /// Largest accepted import size in bytes, compared with the stream length; exactly
        /// 10,000,000 bytes still passes because the test is strictly greater.
        /// </summary>
        internal const long FILE_MAX_SIZE = 10000000L; // 10MB
        /// <summary>
        /// Upper bound on how many files one import may pick; it is checked before the count is
        /// compared with the expected number.
        /// </summary>
        internal const long MAX_IMPORT_FILE_NUMBER = 10L;

        /// <summary>
        /// Both dialogs are created once and reused by every call, so any setting applied in one
        /// call remains on the dialog for the next.
        /// </summary>
        private Services.FileTransfer.WindowsFormsDialog.WindowsFormsOpenFileDialog m_openFileDialog;
        private Services.FileTransfer.WindowsFormsDialog.WindowsFormsSaveFileDialog m_saveFileDialog;

        /// <summary>
        /// Used only when HostId is "RAIDER".
        /// </summary>
        private IFileProvider m_RaiderHostFileProvider;

        #region Constructor
        
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="session"></param>
        public FileTransferService(BRARAREL.Common.Interfaces.ISession session)
        {
            Session = session;
            m_openFileDialog = new Services.FileTransfer.WindowsFormsDialog.WindowsFormsOpenFileDialog();
            m_saveFileDialog = new Services.FileTransfer.WindowsFormsDialog.WindowsFormsSaveFileDialog();
            // The reference is read once here, so a later change to WebTechUDCWrapper.FileProvider
            // does not reach this instance.
            m_RaiderHostFileProvider = WebTechUDCWrapper.FileProvider;
        }

        #endregion

        #region Properties 

        /// <summary>
        /// Session
        /// </summary>
        public BRARAREL.Common.Interfaces.ISession Session { get; set; }

        #endregion Properties

        #region Public Methods

        /// <summary>
        /// Get files from File Source
        /// </summary>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public virtual async Task<FileObject[]> GetFiles(FileTransferParams parameters)
        {
            // Stays null when HostId matches neither known host; HostId is compared
            // case-sensitively.
            FileObject[] importedFiles = null;

            // Handle DralaTia using dotnet dialog
            if ("DralaTia".Equals(Session.HostId))
            {
                importedFiles = await GetFilesViaDotNetDialog(parameters).ConfigureAwait(false);
            }
            else if ("RAIDER".Equals(Session.HostId))
            {
                // The provider's result is passed through as is, with none of this class's count,
                // type or size checks.
                importedFiles = await m_RaiderHostFileProvider.GetFiles(parameters).ConfigureAwait(false);
            }
            else
            {
                logger.Error("Invlaid HostId when GetFiles from host");
            }

            return importedFiles;
        }

        /// <summary>
        /// Runs the DralaTia import: shows the open dialog, rejects the selection with a warning
        /// popup on too many files, a wrong count or a missing extension, then reads the files in
        /// FileConfigList order. Returns null on cancel or any rejection; a file that fails to read
        /// leaves null in its slot.
        /// </summary>
        private async Task<FileObject[]> GetFilesViaDotNetDialog(FileTransferParams parameters)
        {
            FileObject[] importedFiles = null;

            // get the count of files to import
            int fileCount = parameters.FileConfigList.Count;

            // Open File Dialog
            m_openFileDialog.SetInitialDirectory(parameters.DotNet.InitialDirectory);
            // The filter string is passed through unchanged, so it must follow the Windows Forms
            // description|pattern form or setting Filter throws.
            m_openFileDialog.SetFilter(parameters.DotNet.FilterString);
            // Makes the dialog put the process current directory back after it closes, so browsing
            // does not change how relative paths resolve elsewhere.
            m_openFileDialog.SetRestoreDirectory(true);
            m_openFileDialog.SetTitle(parameters.DotNet.Title);

            // allowd multi select only if more than one file needs to be imported
            if (fileCount > 1)
            {
                m_openFileDialog.SetMultiSelect(true);
            }

            // True only when the user confirmed with OK; any other result goes to the cancel log.
            if (m_openFileDialog.ShowDialog())
            {
                // get file names user selects
                string[] chosenFileNames = m_openFileDialog.GetFileNames();

                // number of the chosen files by user
                int chosenFileCount = chosenFileNames.Length;

                // check chosen files number is valid
                if (chosenFileCount > MAX_IMPORT_FILE_NUMBER)
                {
                    // over max number limit, show message
                    string title = string.Format(CultureInfo.CurrentCulture, Resources.FileCountLimitExceededTitle);
                    // The limit check and the mismatch check only warn and leave importedFiles
                    // null; no file is read.
                    string message = string.Format(CultureInfo.CurrentCulture, Resources.FileCountLimitExceededMessage);
                    PopupMessageBaseRequest request = new RequestOk(Session.SessionId, title, message, "warn");
                    await Session.SendDialogRequest(request);
                }
                else if (chosenFileCount != fileCount)
                {
                    // not valid, show message
                    string title = string.Format(CultureInfo.CurrentCulture, Resources.FileCountMismatchTitle);
                    // The message gets the chosen count, then the expected count; for example, 3
                    // chosen and 2 expected pass 3 and 2.
                    string message = string.Format(CultureInfo.CurrentCulture, Resources.FileCountMismatchMessage, chosenFileCount, fileCount);
                    PopupMessageBaseRequest request = new RequestOk(Session.SessionId, title, message, "warn");
                    await Session.SendDialogRequest(request);
                }
                else
                {
                    // do a final validation before read file contents,
                    // ensure the files are valid before read, order is very important since DralaTia will automatically import based on the order user choice
                    List<string> orderedFileNameList = new List<string>();
                    // Working copy from which matched names are removed, so each chosen file can
                    // satisfy only one expected entry, even if two entries share a type.
                    List<string> candidateFileNameList = chosenFileNames.ToList();
                    for (int i = 0; i < fileCount; i++)
                    {
                        // FileType is compared with the bare extension without its dot, for
                        // example "cfg" for a.cfg.
                        string expectedFileType = parameters.FileConfigList[i].FileType;

                        // loop to find a candidate file with expected type, save file type start at the 2nd char for our case
                        int matchedIndex = candidateFileNameList.FindIndex(fileName => expectedFileType.Equals(Path.GetExtension(fileName).TrimStart('.')));

                        // FindIndex takes the first remaining file whose extension minus its
                        // leading dot equals the expected type, case-sensitively. For example,
                        // types [cfg, bin] with choices [a.bin, b.cfg] give the ordered list
                        // [b.cfg, a.bin].
                        if (matchedIndex > -1)
                        {
                            orderedFileNameList.Add(candidateFileNameList[matchedIndex]);
                            // Removing the match keeps a later entry of the same type from taking
                            // the same file.
                            candidateFileNameList.RemoveAt(matchedIndex);
                        }
                        else
                        {
                            string title = string.Format(CultureInfo.CurrentCulture, Resources.FileNotFoundTitle);
                            string message = string.Format(CultureInfo.CurrentCulture, Resources.FileNotFoundMessage, expectedFileType);
                            PopupMessageBaseRequest request = new RequestOk(Session.SessionId, title, message, "warn");
                            await Session.SendDialogRequest(request);

                            // clear the order list if a candidate file is not found
                            orderedFileNameList.Clear();
                            // Clearing the list and stopping at the first missing type makes the
                            // Count > 0 test below skip reading entirely.
                            break;
                        }
                    }

                    // if a valid ordered Name list, read the file contents
                    if (orderedFileNameList.Count > 0)
                    {
                        // if all validation is passed, start reading file contents
                        importedFiles = new FileObject[orderedFileNameList.Count];
                        // Index i is shared by the ordered names and importedFiles, so the result
                        // keeps the FileConfigList order.
                        for (int i = 0; i < orderedFileNameList.Count; i++)
                        {
                            string filePath = orderedFileNameList[i];
                            string fileName = Path.GetFileName(filePath);

                            FileObject file = new FileObject();
                            FileStream fileStream = null;
                            try
                            {
                                // read the file content                                
                                fileStream = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);

                                // check file size
                                long fileLength = fileStream.Length;
                                // Size is checked on the opened stream before any byte is read.
                                // One oversize file abandons the whole import, including files
                                // already read.
                                if (fileLength > FILE_MAX_SIZE)
                                {
                                    string title = string.Format(CultureInfo.CurrentCulture, Resources.FileSizeLimitExceededTitle);
                                    string message = string.Format(CultureInfo.CurrentCulture, Resources.FileSizeLimitExceededMessage, fileName);
                                    PopupMessageBaseRequest request = new RequestOk(Session.SessionId, title, message, "warn");
                                    await Session.SendDialogRequest(request);

                                    // clear the file array
                                    importedFiles = null;
                                    // break runs the finally block first, so this stream is closed
                                    // and no later file is opened.
                                    break;
                                }
                                else
                                {
                                    // Each byte becomes two lowercase hex digits from "x2", then
                                    // FILE_DATA_SEPARATOR. Inside the loop offset is always below
                                    // fileLength, so a separator also follows the last byte: bytes
                                    // 0x0A and 0xFF give "0a,ff,".
                                    StringBuilder sb = new StringBuilder();
                                    for (int offset = 0; offset < fileLength; offset++)
                                    {
                                        sb.Append(fileStream.ReadByte().ToString("x2"));

                                        // append the data separator
                                        if (offset < fileLength)
                                        {
                                            sb.Append(FILE_DATA_SEPARATOR);
                                        }
                                    }

                                    // fill the File object
                                    file.FileContentString = sb.ToString();
                                    file.FileName = fileName;
                                    file.FilePath = filePath;
                                    // Cannot overflow, because fileLength is at most FILE_MAX_SIZE
                                    // on this branch.
                                    file.FileSize = Convert.ToInt32(fileLength);
                                    // Stores the extension without its dot, the same form that was
                                    // matched against FileType above.
                                    file.FileType = Path.GetExtension(fileName).TrimStart('.');

                                    importedFiles.SetValue(file, i);
                                }
                            }
                            catch (FileNotFoundException fe) //NOSONAR
                            {
                                // FileNotFoundException derives from IOException, so it must be
                                // caught first to get its own message. Read failures are only
                                // logged: this file's slot stays null and the loop goes on to the
                                // next file.
                                logger.Error("Get file " + filePath + " failed - file not found", fe); //NOSONAR
                            }
                            catch (IOException ioe) //NOSONAR
                            {
                                logger.Error("Get file " + filePath + " failed - file can not be read", ioe); //NOSONAR
                            }
                            catch (Exception e) //NOSONAR
                            {
                                logger.Fatal("Get file " + filePath + " failed: " + e.Message, e); //NOSONAR
                            }
                            finally
                            {
                                // Runs on every path, including the oversize break, so the file
                                // handle is always released.
                                fileStream?.Close();
                                fileStream?.Dispose();
                            }
                        }
                    }
                }
            }
            else
            {
                logger.Info("User canceled open file dialog");
            }

            return importedFiles;
        }

        /// <summary>
        /// Check if file transfer is supported
        /// </summary>
        /// <returns></returns>
        public virtual bool IsFileTransferSupported()
        {
            // "DralaTia" is supported unconditionally, "RAIDER" defers to the provider, and any
            // other HostId yields false.
            bool isFileTransferSupported = false;

            if ("DralaTia".Equals(Session.HostId))
            {
                isFileTransferSupported = true;
            }
            else if ("RAIDER".Equals(Session.HostId))
            {
                isFileTransferSupported = m_RaiderHostFileProvider.IsFileTransferSupported();
            }
            else
            {
                logger.Error("Invalid HostId when check IsFileTransferSupported");
            }
        
            return isFileTransferSupported;
        }

        /// <summary>
        /// Set files to File Sink
        /// </summary>
        /// <param name="files"></param>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public virtual async Task<string> SetFiles(FileObject[] files, FileTransferParams parameters)
        {
            // Value returned when HostId matches neither host.
            string result = Constants.FILE_TRANSFER_FAILURE;

            if ("DralaTia".Equals(Session.HostId))
            {
                result = await SetFilesViaDotNetDialog(files, parameters).ConfigureAwait(false);
            }
            else if ("RAIDER".Equals(Session.HostId))
            {
                // The provider's status string is returned as is.
                result = await m_RaiderHostFileProvider.SetFiles(files, parameters).ConfigureAwait(false);
            }
            else
            {
                logger.Error("Invalid HostId when SetFiles to local");
            }

            return result;
        }

        /// <summary>
        /// Runs synchronously on the caller's thread and wraps the status in a completed task;
        /// success is set only after the zip has been written.
        /// </summary>
        private Task<string> SetFilesViaDotNetDialog(FileObject[] files, FileTransferParams parameters)
        {
            string result = Constants.FILE_TRANSFER_FAILURE;

            // set params
            m_saveFileDialog.SetInitialDirectory(parameters.DotNet.InitialDirectory);
            m_saveFileDialog.SetRestoreDirectory(true);
            m_saveFileDialog.SetFilter(parameters.DotNet.FilterString);
            m_saveFileDialog.SetTitle(parameters.DotNet.Title);
            // Suggests a default name; after OK, GetFileName returns the full path the user
            // settled on.
            m_saveFileDialog.SetFileName(parameters.DotNet.DefaultFileName);

            // show file dialog
            if (m_saveFileDialog.ShowDialog())
            {
                // get file route user chosen
                string directory = m_saveFileDialog.GetFileName();

                // zip all files
                Dictionary<string, byte[]> data = new Dictionary<string, byte[]>();
                // directory holds the full file path from the save dialog, not a folder. Each
                // FileContentString is split on commas with empty entries dropped, which discards
                // the trailing separator the import side writes.
                for (int i = 0; i < files.Length; i++)
                {
                    FileObject file = files[i];
                    string[] strBytes = file.FileContentString.Split(new[] { FILE_DATA_SEPARATOR }, StringSplitOptions.RemoveEmptyEntries);
                    byte[] bytesToSave = new byte[strBytes.Length];
                    for (int j = 0; j < strBytes.Length; j++)
                    {
                        // For example, "0a,ff," splits to ["0a","ff"] and yields bytes 10 and 255.
                        // A piece that is not valid hex throws FormatException, which this method
                        // does not catch.
                        bytesToSave[j] = Convert.ToByte(strBytes[j], FILE_TRANSFER_BYTE_VALUE);
                    }

                    // FileName becomes the zip entry name; two files with the same name make Add
                    // throw ArgumentException.
                    data.Add(file.FileName, bytesToSave);
                }

                // The whole archive is built in memory before anything touches the disk.
                byte[] zipFile = CreateZipFile(data);

                // write into the file
                try
                {
                    // Creates the chosen path or overwrites it.
                    File.WriteAllBytes(directory, zipFile);

                    // return success when finish write
                    result = Constants.FILE_TRANSFER_SUCCESS;
                }
                catch (UnauthorizedAccessException ue) //NOSONAR
                {
                    logger.Error("Get file " + directory + " failed - there is no access to file path", ue); //NOSONAR
                }
                catch (IOException ioe) //NOSONAR
                {
                    logger.Error("Write file " + directory + " failed - file can not be write", ioe); //NOSONAR
                }
                catch (Exception e) //NOSONAR
                {
                    // Every write failure is only logged, which leaves result at
                    // FILE_TRANSFER_FAILURE.
                    logger.Fatal("Write file " + directory + " failed: " + e.Message, e); //NOSONAR
                }
            }
            else
            {
                logger.Info("User canceled save file dialog");
            }

            return Task.FromResult(result);
        }

        /// <summary>
        /// Create a zip file from given file dictionary
        /// </summary>
        /// <param name="dict"></param>
        /// <returns></returns>
        public static byte[] CreateZipFile(Dictionary<string, byte[]> dict)
        {
            byte[] zipBytes = null;
            using (var outStream = new MemoryStream())
            {
                // leaveOpen is true so that disposing the archive does not close outStream. The
                // archive must be disposed first, because the zip central directory is written on
                // dispose.
                using (var archive = new ZipArchive(outStream, ZipArchiveMode.Create, true)) //NOSONAR
                {
                    foreach (var kvp in dict)
                    {
                        // One entry per dictionary key, compressed with Optimal. Each entry stream
                        // is disposed before the next entry is created, since Create mode allows
                        // only one open entry at a time.
                        using (Stream stream = archive.CreateEntry(kvp.Key, CompressionLevel.Optimal).Open())
                        using (var memoryStream = new MemoryStream(kvp.Value))
                        {
                            memoryStream.CopyTo(stream);
                        }
                    }
                }

                // Read after the archive's using block has ended, so the bytes include the
                // finished central directory.
                zipBytes = outStream.ToArray();
            }

            return zipBytes;
        }

        #endregion Public Methods

        #region IDisposable Support
        /// <summary>
        /// Disposed status
        /// </summary>
        private bool DisposedValue { get; set; } = false; // To detect redundant calls

        /// <summary>
        /// Dispose
        /// </summary>
        public void Dispose(bool disposing)
        {
            // The flag turns repeated calls into no-ops.
            if (!DisposedValue)
            {
                // The dialogs are disposed only on the explicit Dispose path; the finalizer path
                // leaves managed objects alone.
                if (disposing)
                {
                    // dispose managed state (managed objects).
                    m_openFileDialog.Dispose();
                    m_saveFileDialog.Dispose();
                }

                DisposedValue = true;
            }
        }

        // NOTE: Disabling the following sonar issue because we need a finalizer
        // as the object may have native resources ,which needs to be disposed.
        // Disabling the issue should not cause any issues to the object lifecycle,
        // as we already call the GC.SuppressFinalize in dispose method
        /// <summary>
        /// Destructor
        /// </summary>
        [SuppressMessage("Sonar code smell", "S1048: Destructors should not throw exceptions", 
            Justification = "We need a finalizer")]
        [SuppressMessage("Sonar code smell", "S3897: Classes that provide \"Equals(<Type>)\" should implement \"IEquatable<T>\"", 
            Justification = "Not applicable for our class")]
        ~FileTransferService()
        {
            // Passes false so that the managed dialogs are not touched from the finalizer thread.
            Dispose(false);
        }

        /// <summary>
        /// Dispose method will dispose managed object.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // After a full dispose the finalizer has nothing left to do, so it is suppressed.
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
