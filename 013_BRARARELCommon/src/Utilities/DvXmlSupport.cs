/*
 * Looks up the application file name for one device in a device view XML file. It first checks the
 * file against the internal device view schema through XmlSupport.CheckXSDValidity, which resets
 * and then fills XmlSupport's shared static error log. If that check fails, the log is written out
 * and a RequestException is thrown. Otherwise the file is parsed, an XPath filter selects Device
 * elements whose vendor, type and code all match, and the ApplicationFile text is returned only
 * when exactly one element matches.
 */
using System;
using System.IO;
using System.Xml;
using BRARAREL.Common.Data;
using BRARAREL.Common.Exception;
using BRARAREL.Common.Logging;

namespace BRARAREL.Common.Utilities
{
    /// <summary>
    /// Helper methods to access/validate device view xml file. 
    /// </summary>
    public static class DvXmlSupport
    {
        static readonly Logger logger = Logger.GetLogger(typeof(DvXmlSupport));

        /// <summary>
        /// Get ApplicationFile node value from dvXml node for device VID/Product-type/Product-code
        /// </summary>
        /// <param name="deviceViewFilePath">Relative/absolute device_view.xml file path.</param>
        /// <param name="vendorID">Vendor ID</param>
        /// <param name="productType">Product type.</param>
        /// <param name="productCode">Product aka Device code.</param>
        /// <returns>Null or application file name.</returns>
        /// <exception cref="RequestException">File is not valid or can't be processed.</exception>
        public static string GetApplicationFile(string deviceViewFilePath, string vendorID,
            string productType, string productCode)
        {
            // Stays null when no device matches, when several match, or when the single match has
            // no ApplicationFile child; only a thrown exception signals a failure.
            string appDir = null;

            // The check clears XmlSupport's static counters and log before it runs, so the
            // XmlErrorLog read in the else branch holds only this file's findings.
            if (XmlSupport.CheckXSDValidity(deviceViewFilePath, "device view file", XsdResources.E_XSD_FILE_TYPE.DeviceView))
            {
                logger.Debug($"DV XML file '{deviceViewFilePath}' is valid.");
                try
                {
                    // Null resolvers on both the document and the reader stop external DTDs or
                    // entities from being fetched while loading.
                    XmlDocument doc = new XmlDocument() { XmlResolver = null };
                    StringReader stringReader = new StringReader(File.ReadAllText(deviceViewFilePath));
                    XmlReaderSettings settings = new XmlReaderSettings()
                    {
                        XmlResolver = null
                    };
                    using (XmlReader reader = XmlReader.Create(stringReader, settings))
                    {
                        doc.Load(reader);
                    }
                    // For vendorID "1", productType "2" and productCode "3", this selects
                    // Device[./DeviceData/VendorID = '1' and ./DeviceData/ProductType = '2' and
                    // ./DeviceData/ProductCode = '3'] under the document root.
                    string selSegmentPath = "./DeviceSpecification/Devices/Device[./DeviceData/VendorID = '"
                        + vendorID + "' and ./DeviceData/ProductType = '" + productType + "' and ./DeviceData/ProductCode = '"
                        + productCode + "']";

                    var selSegment = doc.SelectNodes(selSegmentPath);

                    if (selSegment == null || selSegment.Count < 1)
                    {
                        logger.Warn($"Node for device 'vendorID: {vendorID}, productType: {productType}, productCode: {productCode}' " +
                            $"wasn't found in file '{deviceViewFilePath}'.");                        
                    }
                    else if (selSegment.Count > 1)
                    {
                        logger.Warn($"More than 1 node for device 'vendorID: " +
                            $"{vendorID}, productType: {productType}, productCode: {productCode}' " +
                            $"was found in file '{deviceViewFilePath}'.");
                    }
                    else
                    {
                        // The null-conditional operator yields null instead of throwing when the
                        // matched device lacks an ApplicationFile element.
                        appDir = selSegment[0].SelectSingleNode("./DeviceData/ApplicationFile")?.InnerText;
                        logger.Debug($"Node for device 'vendorID: {vendorID}, productType: {productType}, productCode: {productCode}' " +
                            $"was found in file '{deviceViewFilePath}'. ApplicationFile is '{appDir}'.");
                    }
                }
                catch (System.Exception ex)
                {
                    logger.Error($"DV XML file '{deviceViewFilePath}' processing error: {ex.Message}.");
                    // Any exception from reading, parsing or querying is replaced by this
                    // RequestException, so the original message survives only in the log.
                    throw new RequestException("Processing Device View XML file error, skipping reading Application File node.");
                }
            }
            else
            {
                logger.Fatal($"Validity checks of Device View file {deviceViewFilePath} detected: \n"
                    + XmlSupport.XmlErrorLog);
                throw new RequestException("Validity checks of Device View file XML detected error, skipping reading Application File node.");
            }


            return appDir;
        }
    }
}
