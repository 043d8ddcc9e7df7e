/*
 * Collects element names used in a device specification XML, from the DeviceSpecification root
 * through navigation sections, views, view sets, parameters and device identity data.
 */
using System.Net.NetworkInformation;

namespace BRARAREL.Common.PublicConstants
{
    //XML Node Names Collection
    public static class XML_NODE_DV
    {
        public const string ROOT = "DeviceSpecification";
        public const string NAVIGATIONS = "NavigationTree";
        public const string SECTION = "Section";

        /// <summary>
        /// The singular and plural values differ only by a trailing s, so swapping one for the
        /// other is easy to miss.
        /// </summary>
        public const string VIEW = "View";
        public const string VIEWS = "Views";

        public const string PARAMETERS = "Parameters";
        public const string PARAMETER = "Parameter";

        public const string VIEW_SET = "ViewSet";
        public const string VIEW_SETS_ELEMENT = "ViewSets";

        public const string DEVICE = "Device";
        public const string DEVICES = "Devices";
        public const string DEVICE_DATA = "DeviceData";
        public const string VENDOR_ID = "VendorID";
        public const string PRODUCT_TYPE = "ProductType";
        public const string PRODUCT_CODE = "ProductCode";

        /// <summary>
        /// The value is the generic Name, not DeviceName, despite the constant's prefix.
        /// </summary>
        public const string DEVICE_NAME = "Name";
        public const string DEVICE_IMAGE_FILE = "DeviceImageFile";

    }
}
