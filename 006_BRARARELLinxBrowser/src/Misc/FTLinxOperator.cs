/*
 * Fills a LinxBrowserNetworkPathInfo for a node chosen in the FTLinx view. The view model supplies
 * product and vendor names for the node's network address. Device details then come from
 * RAMotorControlDevice for the motor-control asset type, or from the native
 * RAFTACLinx_GetDeviceInfo for any other type. The same info object is passed by ref through both
 * steps, and each failure sets IsInvalid and ErrorType.FailedWhenGetDeviceInfo and stops. Catalog
 * info already on the object survives unless the lookup returns a non-empty replacement, and the
 * vendor name is replaced only when it is empty.
 */
using System.Runtime.InteropServices;
using BRARAREL.LinxBrowser.Misc;
using rstop.interop;
using System;
using System.Windows;
using System.Windows.Controls;
using BRARAREL.LinxBrowser.ViewModels;
using BRARAREL.LinxBrowser.Views;
using BRARAREL.LinxBrowser.DataModels;
using BRARAREL.LinxBrowser.Enums;
using System.Xml.Xsl;

namespace BRARAREL.LinxBrowser.Misc
{
    class FTLinxOperator
    {
        /// <summary>
        /// Same signature as RAFTAC_GetDeviceInfo in AXRSWhoSelection but bound to a different
        /// native library; the ref BStr parameters are both sent and received.
        /// </summary>
        [DllImport("DirectDeviceAccessForLinx.dll", CharSet = CharSet.Auto)]
        public static extern bool RAFTACLinx_GetDeviceInfo
        (
              ITopologyPath pPath
            , string networkAddress
            , string assetTypeId
            , bool displayErrorMsg
            , [MarshalAs(UnmanagedType.BStr)] ref string deviceName
            , [MarshalAs(UnmanagedType.BStr)] ref string firmwareRevision
            , [MarshalAs(UnmanagedType.BStr)] ref string catalogInfo
            , [MarshalAs(UnmanagedType.BStr)] ref string hardwareType
            , [MarshalAs(UnmanagedType.BStr)] ref string hardwareRevision
            , [MarshalAs(UnmanagedType.BStr)] ref string manufacturer
            , [MarshalAs(UnmanagedType.BStr)] ref string serialNumber
        );

        #region methods
        /// <summary>
        /// Get operator info from selected node
        /// </summary>
        public static void GetSelectedNodeInfo(FTLinxViewModel ftLinxViewModel, ref LinxBrowserNetworkPathInfo linxNetworkPathInfo)
        {
            // Add ability to find RA Device Catalog information for an RA Motor Control device.
            // This was necessary because RA devices return information as <unknown> when using
            // the "RA Motor Control [Catalog]" browse branch.
            string productName = ftLinxViewModel.GetProductName(linxNetworkPathInfo.NetworkAddress);
            // A blank product name stops the lookup before any vendor or native call.
            if (string.IsNullOrWhiteSpace(productName))
            {
                linxNetworkPathInfo.IsInvalid = true;
                linxNetworkPathInfo.ErrorCode = (int)ErrorType.FailedWhenGetDeviceInfo;
                return;
            }
            bool isSupport = Utility.IsSupportedLanlerixController(productName);
            // An unsupported product is still accepted when the asset type matches the
            // motor-control ID. It is also accepted when the type is E300 and the product name
            // contains the network-device string. Both asset-type comparisons ignore case.
            if (!isSupport)
            {
                // add for udc feature, because udc product name is 'EtherNet/IP Network'
                if (string.Compare(linxNetworkPathInfo.AssetTypeId, Utility.RAMotorControlAssetTypeID, true) != 0)
                {
                    // 1756-ENBT rev 4.003 bug workaround - E300 returns 'EtherNet/IP Network' instead of 'E300 OverLoad Relay'
                    if (string.Compare(linxNetworkPathInfo.AssetTypeId, Utility.E300AssetTypeID, true) == 0 && productName.Contains("EtherNet/IP Network"))
                    {
                    }
                    else
                    {
                        linxNetworkPathInfo.IsInvalid = true;
                        linxNetworkPathInfo.ErrorCode = (int)ErrorType.FailedWhenGetDeviceInfo;
                        return;
                    }
                }
            }
            // The vendor name is set first, so GetDeviceInfoByDTL keeps it unless it is empty.
            // HardwareType starts as the product name and is replaced only by a non-empty type
            // from the device lookup.
            linxNetworkPathInfo.Manufacturer = ftLinxViewModel.GetVendorName(linxNetworkPathInfo.NetworkAddress);
            linxNetworkPathInfo.HardwareType = productName;

            GetDeviceInfoByDTL(ref linxNetworkPathInfo);
        }

        /// <summary>
        /// For more device information
        /// </summary>
        private static void GetDeviceInfoByDTL(ref LinxBrowserNetworkPathInfo networkInfo)
        {
            // Cleared first, so an empty or failed lookup leaves the revision blank rather than
            // holding an earlier value.
            networkInfo.HardwareRevision = "";
            String sDeviceName = "";
            String sFirmwareRevision = "";
            // Seeded with the current value, so it passes into the lookup and survives when
            // nothing non-empty comes back.
            String sCatalogInfo = networkInfo.CatalogInfo;
            String sHardwareType = "";
            String sRevision = "";
            String sManufacturer = "";
            String sSerialNumber = "";
            
            try
            {
                Boolean iReturn = false;
                // A case-insensitive match on the asset type picks the motor-control path. Every
                // other type goes to the native library with a null topology path and error
                // display off.
                if (string.Compare(networkInfo.AssetTypeId, Utility.RAMotorControlAssetTypeID, true) == 0)
                {
                    iReturn = GetRAMotorControllerDeviceInfo(networkInfo.NetworkAddress,
                        ref sDeviceName, ref sFirmwareRevision, ref sCatalogInfo, ref sHardwareType,
                        ref sRevision, ref sManufacturer);
                }
                else
                {
                    iReturn = RAFTACLinx_GetDeviceInfo(
                                    null
                                    , networkInfo.NetworkAddress
                                    , networkInfo.AssetTypeId
                                    , false
                                    , ref sDeviceName
                                    , ref sFirmwareRevision
                                    , ref sCatalogInfo
                                    , ref sHardwareType
                                    , ref sRevision
                                    , ref sManufacturer
                                    , ref sSerialNumber
                                    );
                }
                // IsInvalid mirrors the boolean result directly; a true result later resets
                // ErrorCode to 0.
                networkInfo.IsInvalid = !iReturn;

                if (iReturn)
                {
                    if (sHardwareType != null && sHardwareType.Length > 0)
                    {
                        networkInfo.HardwareType = sHardwareType.ToString();
                    }
                    // A null device name from the lookup makes ToString throw, which lands in the
                    // catch and marks the node invalid.
                    string devName = sDeviceName.ToString();

                    // "<unknown>" or an empty name falls back to the hardware type set above, and
                    // "<ignore>" leaves the name blank.
                    if ((devName.CompareTo("<unknown>") == 0) || (sDeviceName.Length <= 0))
                    {
                        networkInfo.DeviceName = networkInfo.HardwareType;
                    }
                    else if (devName.CompareTo("<ignore>") == 0)
                    {
                        networkInfo.DeviceName = string.Empty;
                    }
                    else
                    {
                        networkInfo.DeviceName = sDeviceName.ToString();
                    }
                    networkInfo.FirmwareRevision = sFirmwareRevision.ToString();
                    networkInfo.SerialNumber = sSerialNumber.ToString();
                    /* When retrieving from DirectRSLinx, description for an RA Motor Control is synthetic and
                     * is derived from properties attributes which are unknown for the AssetTypeId
                     */
                    if (sCatalogInfo != null && sCatalogInfo.Length > 0)
                    {
                        // The motor-control path returns "<ignore>" for catalog info and hardware
                        // revision; both are non-empty, so that literal text is stored.
                        networkInfo.CatalogInfo = sCatalogInfo.ToString();
                    }
                    if (sRevision != null && sRevision.Length > 0)
                    {
                        networkInfo.HardwareRevision = sRevision.ToString();
                    }
                    // String.Empty == compares contents, so only an empty-string manufacturer is
                    // replaced; a null one, or the vendor name set earlier, is kept.
                    if (sManufacturer != null && sManufacturer.Length > 0 && String.Empty == networkInfo.Manufacturer)
                    {
                        networkInfo.Manufacturer = sManufacturer.ToString();
                    }
                    networkInfo.ErrorCode = 0;
                }
                else
                {
                    networkInfo.ErrorCode = (int)ErrorType.FailedWhenGetDeviceInfo;
                }
            }
            catch (System.Exception )
            {
                networkInfo.IsInvalid = true;
                networkInfo.ErrorCode = (int)ErrorType.FailedWhenGetDeviceInfo;
            }
        }

        /// <summary>
        /// RA Motor Control (UDC) - return a TRUE for success or a FALSE for failure.
        /// </summary>
        private static bool GetRAMotorControllerDeviceInfo(String networkPath, 
                    ref String deviceName, ref String firmwareRevision, ref String catalogInfo, 
                    ref String hardwareType, ref String hardwareRevision, ref String manufacturer)
        {
            bool displayErrMsg = true;
            // Same as the Classic variant in AXRSWhoSelection except for the FTLinx comm type,
            // which selects the branch RAMotorControlDevice takes.
            RAMotorControlDevice ram = new RAMotorControlDevice(networkPath, displayErrMsg, CommTypes.FTLinx);
            return ram.GetDeviceInfo(ref deviceName, ref firmwareRevision, ref catalogInfo, 
                ref hardwareType, ref hardwareRevision, ref manufacturer);
        }
        #endregion methods
    }
}
