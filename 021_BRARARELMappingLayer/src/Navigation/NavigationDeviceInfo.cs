/*
 * Holds seven identity strings for a device: its view file, host, revision, configuration, vendor,
 * product type and product code. They are set once by the internal constructor and are readonly
 * afterwards.
 */
namespace BRARAREL.MappingLayer.Navigation
{
    /// <summary>
    /// Additional Info about the device
    /// </summary>
    struct NavigationDeviceInfo
    {
        /// <summary>
        /// Because this is a struct, a default instance leaves every one of these fields null.
        /// </summary>
        readonly string m_deviceViewFile;
        readonly string m_hostId;
        readonly string m_majorRevision;
        readonly string m_configurationId;
        readonly string m_vendorID;
        readonly string m_productType;
        readonly string m_productCode;

        /// <summary>
        /// Each argument is stored unchecked, so null or empty values are kept as given.
        /// </summary>
        internal NavigationDeviceInfo(string deviceViewFile,
                                        string hostId,
                                        string majorRevision,
                                        string configurationId,
                                        string vendorID,
                                        string productType,
                                        string productCode)
        {
            m_deviceViewFile = deviceViewFile;
            m_hostId = hostId;
            m_majorRevision = majorRevision;
            m_configurationId = configurationId;
            m_vendorID = vendorID;
            m_productType = productType;
            m_productCode = productCode;
        }
    }
}
