using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Linq;
using Convert = System.Convert;
using System.Xml.XPath;
using BRARAREL.Common.Exception;
using BRARAREL.Common.Logging;
using BRARAREL.MappingLayer.Common;
using BRARAREL.MappingLayer.CustomReference;
using BRARAREL.MappingLayer.Utilities;

namespace BRARAREL.MappingLayer.Sessions
{
    internal class DeviceData : IDisposable
    {
        /// <summary>
        /// Logger instance.
        /// </summary>
        private static readonly Logger logger = Logger.GetLogger(typeof(DeviceData));

        /// <summary>
        /// System program files path.
        /// </summary>
        private static readonly string s_programFiles = $"{Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles)}\\";

        /// <summary>
        /// Semaphore instance.
        /// </summary>
        private readonly SemaphoreSlim m_semaphore;

        /// <summary>
        /// Task instance to get device data.
        /// </summary>
        private Task m_parseXmlTask;

        /// <summary>
        /// Task instance to get custom reference data.
        /// </summary>
        private Task m_parseCustomReferenceXmlTask;

        /// <summary>
        /// Device view support instance.
        /// </summary>
        private readonly DeviceViewSupport m_deviceViewSupport;

        /// <summary>
        /// Help definition file paths.
        /// </summary>
        private List<string> m_helpDefinitionFiles;

        /// <summary>
        /// Instance to get custom reference data.
        /// </summary>
        private List<CustomReferenceInfo> m_customReferences;

        /// <summary>
        /// Boolean instance to check for duplicate disposal calls.
        /// </summary>
        private bool disposedValue;

        /// <summary>
        /// session id instance.
        /// </summary>
        private readonly string m_sessionId = string.Empty;

        /// <summary>
        /// device profile folder instance.
        /// </summary>
        private readonly string m_deviceProfileFolder = string.Empty;

        /// <summary>
        /// device image instance.
        /// </summary>
        private string m_deviceImage = string.Empty;

        /// <summary>
        /// Common family profile folder paths.
        /// </summary>
        private List<string> m_commonFamilyProfileFolders = new List<string>();

        /// <summary>
        /// device name instance.
        /// </summary>
        private string m_deviceName = string.Empty;

        /// <summary>
        /// device localization instance.
        /// </summary>
        private string m_navLocalizationFile = string.Empty;

        /// <summary>
        /// package name instance.
        /// </summary>
        private string m_packageName = string.Empty;

        /// <summary>
        /// package version instance.
        /// </summary>
        private string m_packageVersion = string.Empty;

        /// <summary>
        /// Application file instance.
        /// </summary>
        internal virtual string ApplicationFile { get; set; } = string.Empty;

        /// <summary>
        /// Device data constructor.
        /// </summary>
        /// <param name="deviceViewSupport">device view support.</param>
        /// <param name="sessionId">session id.</param>
        internal DeviceData(DeviceViewSupport deviceViewSupport, string sessionId)
        {
            this.m_deviceViewSupport = deviceViewSupport;
            this.m_sessionId = sessionId;
            this.m_deviceProfileFolder = Path.GetDirectoryName(this.m_deviceViewSupport.DeviceViewFile);
            this.m_semaphore = new SemaphoreSlim(1);
        }

        /// <summary>
        /// Gets device view file path.
        /// </summary>
        internal string DeviceViewFile => this.m_deviceViewSupport.DeviceViewFile;

        /// <summary>
        /// Gets device view data.
        /// </summary>
        internal DeviceViewSupport DeviceViewSupport => this.m_deviceViewSupport;

        /// <summary>
        /// Gets device view folder path.
        /// </summary>
        internal virtual string DeviceProfileFolder => this.m_deviceProfileFolder;

        /// <summary>
        /// Gets common family profile folder paths.
        /// </summary>
        internal List<string> CommonFamilyProfileFolders => this.m_commonFamilyProfileFolders;

        /// <summary>
        /// Gets device image.
        /// </summary>
        /// <returns>device image path.</returns>
        internal virtual async Task<string> GetDeviceImage()
        {
            await this.ParseDeviceData().ConfigureAwait(true);
            return this.m_deviceImage;
        }

        /// <summary>
        /// Gets help definition file paths.
        /// </summary>
        /// <returns>help definition file paths.</returns>
        internal async Task<List<string>> GetHelpDefinitionFiles()
        {
            await this.ParseDeviceData().ConfigureAwait(true);
            return this.m_helpDefinitionFiles;
        }

        /// <summary>
        /// Gets device name.
        /// </summary>
        /// <returns>device name.</returns>
        internal async Task<string> GetName()
        {
            await this.ParseDeviceData().ConfigureAwait(true);
            return this.m_deviceName;
        }

        /// <summary>
        /// Gets package name.
        /// </summary>
        /// <returns>package name.</returns>
        internal async Task<string> GetPackageName()
        {
            await this.ParseDeviceData().ConfigureAwait(true);
            return this.m_packageName;
        }

        /// <summary>
        /// Gets package version.
        /// </summary>
        /// <returns>package version.</returns>
        internal async Task<string> GetPackageVersion()
        {
            await this.ParseDeviceData().ConfigureAwait(true);
            return this.m_packageVersion;
        }

        /// <summary>
        /// Gets navigation localization content.
        /// </summary>
        /// <returns>localization content.</returns>
        internal async Task<string> GetLocalization()
        {
            await this.ParseDeviceData().ConfigureAwait(true);
            return File.Exists(this.m_navLocalizationFile) ? File.ReadAllText(this.m_navLocalizationFile) : null;
        }

        /// <summary>
        /// Gets device element.
        /// </summary>
        /// <returns>xml element.</returns>
        private async Task<XElement> GetDeviceNode()
        {
            var data = await WebTechUDCWrapper.GetDataForNavigation(this.m_sessionId, this.m_deviceViewSupport.DeviceViewFile).ConfigureAwait(true);

            object productCode = data.GetEndpointValue("NAV_ProductCode", "value")[0];
            object productType = data.GetEndpointValue("NAV_ProductType", "value")[0];
            object vendorId = data.GetEndpointValue("NAV_VendorID", "value")[0];
            return this.GetDeviceNode(Convert.ToString(productCode, CultureInfo.InvariantCulture), Convert.ToString(productType, CultureInfo.InvariantCulture), Convert.ToString(vendorId, CultureInfo.InvariantCulture));
        }

        private XElement GetDeviceNode(string productCode, string productType, string vendorID)
        {
            return this.m_deviceViewSupport.GetDevice(productCode, productType, vendorID);
        }

        /// <summary>
        /// To parse xml to get device data.
        /// </summary>
        /// <returns>task instance.</returns>
        private Task ParseDeviceData()
        {
            this.m_semaphore.Wait();
            this.m_parseXmlTask = (this.m_parseXmlTask == null) ? this.ParseDeviceDataXml() : this.m_parseXmlTask;
            this.m_semaphore.Release();
            return this.m_parseXmlTask;
        }

        internal void InitCommonFamilyProfileFolders(string productCode, string productType, string vendorID)
        {
            if (this.m_deviceViewSupport.GetRootDocument() != null)
            {
                string xpath = string.Empty;
                try
                {
                    var device = this.GetDeviceNode(productCode, productType, vendorID);
                    xpath = $"DeviceData//CommonFamilyProfiles//CommonFamilyProfile";
                    this.m_commonFamilyProfileFolders = device.XPathSelectElements(xpath).Select(x => Directory.Exists(Path.Combine(this.m_deviceProfileFolder, x.Value)) ? Path.Combine(this.m_deviceProfileFolder, x.Value) : Path.Combine(s_programFiles, x.Value)).ToList();
                }
                catch (Exception ex)
                {
                    logger.Error($"Failed to obtain path: {this.m_deviceViewSupport.DeviceViewFile} (absolute: {Path.GetFullPath(this.m_deviceViewSupport.DeviceViewFile)}) xpath: {xpath}", ex);
                    throw new RequestException("Failed to obtain path to the file.");
                }
            }
            else
            {
                logger.Error("Device view file was not loaded.");
                throw new RequestException("Device view file was not loaded.");
            }
        }

        /// <summary>
        /// To parse xml to get device data.
        /// </summary>
        /// <returns>task instance.</returns>
        private async Task ParseDeviceDataXml()
        {
            if (this.m_deviceViewSupport.GetRootDocument() != null)
            {
                string xpath = string.Empty;
                try
                {
                    XElement deviceNode = await this.GetDeviceNode().ConfigureAwait(true);

                    xpath = $"DeviceData//DeviceImageFile";
                    XElement item = deviceNode.XPathSelectElement(xpath);
                    this.m_deviceImage = File.Exists(Path.Combine(this.m_deviceProfileFolder, item.Value)) ? Path.Combine(this.m_deviceProfileFolder, item.Value) : Path.Combine(s_programFiles, item.Value);

                    xpath = $"DeviceData//HelpDefinitions//HelpDefinitionFile";
                    this.m_helpDefinitionFiles = deviceNode.XPathSelectElements(xpath).Select(x => File.Exists(Path.Combine(this.m_deviceProfileFolder, x.Value)) ? Path.Combine(this.m_deviceProfileFolder, x.Value) : Path.Combine(s_programFiles, x.Value)).ToList();

                    xpath = $"DeviceData//Name";
                    item = deviceNode.XPathSelectElement(xpath);
                    this.m_deviceName = item.Value;

                    xpath = $"DeviceData//CustomNavigationLocalizationFile";
                    item = deviceNode.XPathSelectElement(xpath);
                    if (item != null)
                    {
                        var session = WebTechUDCWrapper.SessionCache.GetSession(this.m_sessionId);
                        string localizationSuffix = session == null ? "ENU" : LanguageSupport.GetLanguage(session.LanguageId, Constants.LANGUAGE.LANGUAGE_NAME_TYPE.ThreeLetterWindows);
                        string localizationFileName = $"{item.Value}.{localizationSuffix}.json";
                        this.m_navLocalizationFile = File.Exists(Path.Combine(this.m_deviceProfileFolder, localizationFileName))
                            ? Path.Combine(this.m_deviceProfileFolder, localizationFileName)
                            : Path.Combine(s_programFiles, localizationFileName);
                    }
                    else
                    {
                        this.m_navLocalizationFile = string.Empty;
                    }

                    xpath = "DeviceData//PackageName";
                    item = deviceNode.XPathSelectElement(xpath);
                    this.m_packageName = item?.Value;

                    xpath = "DeviceData//PackageVersion";
                    item = deviceNode.XPathSelectElement(xpath);
                    this.m_packageVersion = item?.Value;
                }
                catch (Exception ex)
                {
                    logger.Error($"Failed to obtain path: {this.m_deviceViewSupport.DeviceViewFile} (absolute: {Path.GetFullPath(this.m_deviceViewSupport.DeviceViewFile)}) xpath: {xpath}", ex);
                    throw new RequestException("Failed to obtain path to the file.");
                }
            }
            else
            {
                logger.Error("Device view file was not loaded.");
                throw new RequestException("Device view file was not loaded.");
            }
        }

        /// <summary>
        /// Gets custom reference data.
        /// </summary>
        /// <returns>custom reference data.</returns>
        internal async Task<List<CustomReferenceInfo>> GetCustomReferences()
        {
            await this.ParseDeviceData().ConfigureAwait(true);
            await this.ParseDeviceDataForCustomReference().ConfigureAwait(true);
            return this.m_customReferences;
        }

        /// <summary>
        /// To parse xml to get custom reference data.
        /// </summary>
        /// <returns>task instance.</returns>
        private Task ParseDeviceDataForCustomReference()
        {
            this.m_semaphore.Wait();
            this.m_parseCustomReferenceXmlTask = (this.m_parseCustomReferenceXmlTask == null) ? this.ParseDeviceDataXmlForCustomReference() : this.m_parseCustomReferenceXmlTask;
            this.m_semaphore.Release();
            return this.m_parseCustomReferenceXmlTask;
        }

        /// <summary>
        /// To parse xml to get custom reference data.
        /// </summary>
        /// <returns>task instance.</returns>
        private async Task ParseDeviceDataXmlForCustomReference()
        {
            this.m_customReferences = new List<CustomReferenceInfo>();
            if (this.m_deviceViewSupport.GetRootDocument() != null)
            {
                string xpath = string.Empty;
                try
                {
                    XElement deviceNode = await this.GetDeviceNode().ConfigureAwait(true);

                    xpath = $"DeviceData//CustomReferences//CustomReference";
                    IList<XElement> items = deviceNode.XPathSelectElements(xpath).ToList();
                    foreach (var referenceValue in items)
                    {
                        int fileType;
                        string extension;
                        var referenceInfo = new CustomReferenceInfo();
                        switch (referenceValue.Attribute("Type").Value)
                        {
                            case "PDF":
                            case "HTML":
                                fileType = referenceValue.Value.LastIndexOf(".", StringComparison.CurrentCulture);
                                extension = fileType >= 0 ? referenceValue.Value.Substring(fileType).ToLower(CultureInfo.InvariantCulture) : string.Empty;

                                if (extension == ".html" || extension == ".pdf")
                                {
                                    referenceInfo.ID = referenceValue.Attribute("ID").Value;
                                    referenceInfo.Type = referenceValue.Attribute("Type").Value;
                                    referenceInfo.InnerText = File.Exists(Path.Combine(this.m_deviceProfileFolder, referenceValue.Value)) ? Path.Combine(this.m_deviceProfileFolder, referenceValue.Value) : Path.Combine(s_programFiles, referenceValue.Value);
                                    this.m_customReferences.Add(referenceInfo);
                                }
                                else
                                {
                                    logger.Error($"The file type dose not match the specified type: {this.m_deviceViewSupport.DeviceViewFile}(absolute: {Path.GetFullPath(this.m_deviceViewSupport.DeviceViewFile)}) xpath: {xpath} ID: {referenceValue.Attribute("ID").Value}");
                                }

                                break;
                            case "URL":
                                if (Uri.IsWellFormedUriString(referenceValue.Value, UriKind.Absolute))
                                {
                                    referenceInfo.ID = referenceValue.Attribute("ID").Value;
                                    referenceInfo.Type = referenceValue.Attribute("Type").Value;
                                    referenceInfo.InnerText = referenceValue.Value;
                                    this.m_customReferences.Add(referenceInfo);
                                }
                                else
                                {
                                    logger.Error($"The text is invalid url: {this.m_deviceViewSupport.DeviceViewFile}(absolute: {Path.GetFullPath(this.m_deviceViewSupport.DeviceViewFile)}) xpath: {xpath} ID: {referenceValue.Attribute("ID").Value}");
                                }

                                break;
                            default:
                                logger.Error($"The custom reference type does not belong to any of the specified types(PDF,HTML,URL){this.m_deviceViewSupport.DeviceViewFile} (absolute: {Path.GetFullPath(this.m_deviceViewSupport.DeviceViewFile)}) xpath: {xpath} ID: {referenceValue.Attribute("ID").Value}");
                                break;
                        }
                    }
                }
                catch (Exception ex) when (ex is XPathException || ex is ArgumentNullException || ex is InvalidCastException)
                {
                    logger.Error($"Failed to obtain path: {this.m_deviceViewSupport.DeviceViewFile} (absolute: {Path.GetFullPath(this.m_deviceViewSupport.DeviceViewFile)}) xpath: {xpath}", ex);
                    throw new RequestException("Failed to obtain path to the file.");
                }
                catch (Exception ex)
                {
                    logger.Fatal(ex.Message, ex);
                    throw;
                }
            }
            else
            {
                logger.Error("Device view file was not loaded.");
                throw new RequestException("Device view file was not loaded.");
            }
        }

        /// <summary>
        /// IDisposable dispose method.
        /// </summary>
        /// <param name="disposing">disposal flag.</param>
        protected virtual void Dispose(bool disposing)
        {
            if (!this.disposedValue)
            {
                if (disposing)
                {
                    this.m_semaphore.Dispose();
                }

                this.disposedValue = true;
            }
        }

        /// <summary>
        /// IDisposable dispose method.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(disposing: true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// To find the fullFileName from filename.
        /// </summary>
        /// <param name="fileNames">file name with extension.</param>
        /// <param name="extraFolders">combine profile folder to this path.</param>
        /// <param name="fullFileName">returns fullFileName.</param>
        /// <param name="profileName">returns profile name.</param>
        /// <returns>returns true if found else false.</returns>
        internal virtual bool FindFileLocation(string[] fileNames, string[] extraFolders, out string fullFileName, out string profileName)
        {
            fullFileName = string.Empty;
            profileName = string.Empty;
            bool flag = false;

            var folders = new List<string>();
            folders.Add(this.m_deviceProfileFolder);
            folders.AddRange(this.CommonFamilyProfileFolders);
            if (extraFolders != null)
            {
                folders.AddRange(extraFolders);
            }

            foreach (string profileFolder in folders)
            {
                foreach (string fileName in fileNames)
                {
                    fullFileName = Path.Combine(profileFolder, fileName);
                    if (File.Exists(fullFileName))
                    {
                        flag = true;
                        profileName = profileFolder.Split(Path.DirectorySeparatorChar).Last();
                        break;
                    }
                }

                if (flag)
                {
                    break;
                }
            }

            return flag;
        }

        /// <summary>
        /// To find the fullFileName from filename.
        /// </summary>
        /// <param name="fileName">file name with extension.</param>
        /// <param name="extraFolder">combine profile folder to this path.</param>
        /// <param name="fullFileName">returns fullFileName.</param>
        /// <param name="profileName">returns profile name.</param>
        /// <returns>returns true if found else false.</returns>
        internal bool FindFileLocation(string fileName, string extraFolder, out string fullFileName, out string profileName)
        {
            return this.FindFileLocation(new[] { fileName }, extraFolder != null ? new[] { extraFolder } : null, out fullFileName, out profileName);
        }

        /// <summary>
        /// To find the fullFileName from filename.
        /// </summary>
        /// <param name="fileName">file name with extension.</param>
        /// <param name="extraFolders">combine profile folder to this path.</param>
        /// <param name="fullFileName">returns fullFileName.</param>
        /// <returns>returns true if found else false.</returns>
        internal bool FindFileLocation(string fileName, string[] extraFolders, out string fullFileName)
        {
            return this.FindFileLocation(new[] { fileName }, extraFolders, out fullFileName, out _);
        }

        /// <summary>
        /// To find the fullFileName from filename.
        /// </summary>
        /// <param name="fileName">file name with extension.</param>
        /// <param name="extraFolder">combine profile folder to this path.</param>
        /// <param name="fullFileName">returns fullFileName.</param>
        /// <returns>returns true if found else false.</returns>
        internal bool FindFileLocation(string fileName, string extraFolder, out string fullFileName)
        {
            return this.FindFileLocation(new[] { fileName }, extraFolder != null ? new[] { extraFolder } : null, out fullFileName, out _);
        }

        /// <summary>
        /// To find the fullFileName from filename.
        /// </summary>
        /// <param name="fileNames">file name with extension.</param>
        /// <param name="extraFolder">combine profile folder to this path.</param>
        /// <param name="fullFileName">returns fullFileName.</param>
        /// <returns>returns true if found else false.</returns>
        internal bool FindFileLocation(string[] fileNames, string extraFolder, out string fullFileName)
        {
            return this.FindFileLocation(fileNames, extraFolder != null ? new[] { extraFolder } : null, out fullFileName, out _);
        }
    }
}
