/*
 * Shared constants for helper code: dialog field names, HRESULT codes returned by devices, a key
 * format, a DLL path, a version length and port type names. The HRESULTs are unchecked casts
 * because the hex literals exceed int.MaxValue, and the cast wraps them into the negative int
 * values COM errors arrive as. Some codes share a value, such as device-offline and
 * invalid-password, so a comparison cannot tell them apart.
 */
namespace BRARAREL.Helper.AOPCore.Common.Common.Constants
{
    public static class AOPConstants
    {
        public const int WAIT_TIME_DELAY = 20;

        public const string LABEL_CONSTANT = "label";

        public const string VALUE_CONSTANT = "value";

        public const string DISABLED = "disabled";

        /// <summary>
        /// Device is offline
        /// If you have modified this constants, you must change the value in file ProductCatalog.PropertyInterface.h
        /// </summary>
        public const int HRESULT_DEVICE_OFFLINE = unchecked((int)0x80042201);

        /// <summary>
        /// Device is offline
        /// If you have modified this constants, you must change the value in file ProductCatalog.PropertyInterface.h
        /// </summary>
        public const int HRESULT_MODULE_OFFLINE = unchecked((int)0x8004FF81);

        /// <summary>
        /// RxAOPS_CIP_ATTRNOTSUPP
        /// If you have modified this constants, you must change the value in file ProductCatalog.PropertyInterface.h
        /// </summary>
        public const int HRESULT_ATTRIBUTE_NOT_SUPPORTED = unchecked((int)0x80042204);

        /// <summary>
        /// HRESULT device can't perform the last request
        /// </summary>
        public const int HRESULT_MODULE_PERFORM_OPERATION_FAILED = unchecked((int)0x80042219);

        /// <summary>
        /// RxAOP_CIP_NOINTERFACES
        /// </summary>
        public const int HRESULT_NO_INTERFACES = unchecked((int)0x80004002);

        /// <summary>
        /// This is a composite format with three placeholders. string.Format(EDS_DV_CIP_KEY, 1, 2,
        /// 3) yields "1:2:3", and passing fewer than three arguments throws FormatException.
        /// </summary>
        public const string EDS_DV_CIP_KEY = "{0}:{1}:{2}";

        /// <summary>
        /// Relative path of ModuleServicesInterfaces.dll
        /// </summary>
        internal const string RELATIVE_AOP_DLL_PATH = @"\..\ModuleServicesInterfaces.dll";

        /// <summary>
        /// Minor version length of version info.
        /// </summary>
        internal const int MINOR_VERSION_LENGTH = 3;

        //added for HART Handler Error Messages to be defined in helpers
        public const int DSE_FLX_HART_PAGE_LOSS_OF_COMM_ERROR = unchecked((int)0x80042204);


        //////////////////////////////////////////////////////////////////////////////////
        #region Port

        //HART port
        internal const string PORT_TYPE_HART = @"HART";
        /// <summary>
        /// These are exact port type names with slashes and hyphens included, so any comparison
        /// must use the same spelling and casing.
        /// </summary>
        internal const string PORT_TYPE_KWIKLINKIP = @"KwikLink/IP";
        internal const string PORT_TYPE_SPE_IN_CABINET = @"SPE_in-cabinet";
        internal const string PORT_TYPE_ETHERNET_IP_IN_CABINET = @"EtherNet/IP_in-cabinet";
        internal const string PORT_TYPE_GUARD_LINK = @"GuardLink";

        #endregion Port
        //////////////////////////////////////////////////////////////////////////////////


        //In ProductCatalog.PropertyInterface.h
        public const int RxAOPS_CIP_INVALIDPASSWORD = unchecked((int)0x80042201);


        /// <summary>
        /// -1 lies outside every zero-based index, so it can mark a dropdown with nothing selected
        /// without colliding with a real entry.
        /// </summary>
        public const int DROPDOWN_UNSELECTED = -1;
    }
}
