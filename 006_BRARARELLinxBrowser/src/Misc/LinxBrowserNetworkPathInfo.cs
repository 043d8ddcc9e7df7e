/*
 * A mutable record of one browsed node, which the selection code fills in by ref. It holds
 * identity (network address, device name), descriptive strings, the asset type used by the FTLinx
 * path, and an IsInvalid/ErrorCode pair for the last lookup. String fields start as empty strings,
 * IsInvalid as false and ErrorCode as 0, the value lookups also write on success. AssetTypeId and
 * AssetName are auto-properties and start as null.
 */
namespace BRARAREL.LinxBrowser.Misc
{
    public class LinxBrowserNetworkPathInfo
    {
        //Part of the 'identity' of a node
        private string networkAddress = string.Empty; //Modified from rstop path to be "harmony path" after AXRSWhoSelection::ValidateRSLCSelectNode() Executed
        /// <summary>
        /// Setters store values as given, null included, so the empty-string defaults hold only
        /// until something assigns.
        /// </summary>
        public string NetworkAddress
        {
            get
            {
                return this.networkAddress;
            }
            set
            {
                this.networkAddress = value;
            }
        }
        private string deviceName = string.Empty;
        public string DeviceName
        {
            get
            {
                return this.deviceName;
            }
            set
            {
                this.deviceName = value;
            }
        }
        //Other descriptive info about the node
        private string manufacturer = string.Empty;
        public string Manufacturer
        {
            get
            {
                return this.manufacturer;
            }
            set
            {
                this.manufacturer = value;
            }
        }
         private string catalogInfo = string.Empty;
        public string CatalogInfo
        {
            get
            {
                return this.catalogInfo;
            }
            set
            {
                this.catalogInfo = value;
            }
        }
        private string hardwareType = string.Empty;
        public string HardwareType
        {
            get
            {
                return this.hardwareType;
            }
            set
            {
                this.hardwareType = value;
            }
        }

        private string hardwareRevision = string.Empty;
        public string HardwareRevision
        {
            get
            {
                return this.hardwareRevision;
            }
            set
            {
                this.hardwareRevision = value;
            }
        }
        private string firmwareRevision = string.Empty;
        public string FirmwareRevision
        {
            get
            {
                return this.firmwareRevision;
            }
            set
            {
                this.firmwareRevision = value;
            }
        }
        private string serialNumber = string.Empty;
        public string SerialNumber
        {
            get
            {
                return this.serialNumber;
            }
            set
            {
                this.serialNumber = value;
            }
        }
        private bool isInvalid = false;
        public bool IsInvalid
        {
            get
            {
                return this.isInvalid;
            }
            set
            {
                this.isInvalid = value;
            }
        }
        public string AssetTypeId { get; set; } // for FTLinx
        public string AssetName { get; set; }

        /// <summary>
        /// A successful device lookup writes 0; failures store an ErrorType value cast to int.
        /// </summary>
        private int errorCode = 0;
        public int ErrorCode
        {
            get
            {
                return errorCode;
            }
            set
            {
                errorCode = value;
            }

        }

        /// <summary>
        /// Copy LinxBrowserNetworkPathInfo
        /// </summary>
        public void Copy(LinxBrowserNetworkPathInfo tarInfo)
        {
            // Copies from tarInfo into this instance, overwriting every field including the error
            // state. Strings are shared by reference. A null tarInfo throws on the first read.
            networkAddress = tarInfo.NetworkAddress;
            deviceName = tarInfo.DeviceName;
            manufacturer = tarInfo.Manufacturer;
            catalogInfo = tarInfo.CatalogInfo;
            hardwareType = tarInfo.HardwareType;
            hardwareRevision = tarInfo.HardwareRevision;
            firmwareRevision = tarInfo.FirmwareRevision;
            serialNumber = tarInfo.SerialNumber;
            isInvalid = tarInfo.IsInvalid;
            errorCode = tarInfo.ErrorCode;
            AssetTypeId = tarInfo.AssetTypeId;
            AssetName = tarInfo.AssetName;
        }
    }
}
