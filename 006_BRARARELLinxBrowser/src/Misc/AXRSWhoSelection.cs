/*
 * Resolves the node currently selected in an AxRSWho control into a topology path and a device. It
 * hands both, with the caller's LinxBrowserNetworkPathInfo, to GetRSLCSelectNodeInfoDTL, then
 * releases the COM wrappers it obtained. Helper methods derive a manufacturer name from a braced
 * device-type GUID and read motor-control details through RAMotorControlDevice with the Classic
 * comm type. Another builds an RSLinxController from a harmony path and a hardware identifier
 * using the DeviceRelationships parsers, which expect the same 38-character braced GUID layout.
 */
using System;
using System.Runtime.InteropServices;
using BRARAREL.LinxBrowser.Misc;
using rstop.interop;

namespace BRARAREL.LinxBrowser.Misc
{
    partial class AXRSWhoSelection
    {
        /// <summary>
        /// Both indicators are matched as case-insensitive suffixes of a braced GUID string. The
        /// ASA one is the 17-character tail that DeviceRelationships.DoesSupportASAKeys compares,
        /// plus the closing brace.
        /// </summary>
        private const string PCCC_PROTOCOL_INDICATOR = "B4B9-C46F03C10000}";
        private const string ASA_PROTOCOL_INDICATOR = "BC3A-00AA000CBE35}";

        #region DLL Imports
        /// <summary>
        /// Each ref BStr parameter is marshaled in both directions, so the value passed in reaches
        /// native code and is replaced by what it returns.
        /// </summary>
        [DllImport("DirectDeviceAccess.dll", CharSet = CharSet.Auto)]
        public static extern bool RAFTAC_GetDeviceInfo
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
        #endregion
        /// <summary>
        /// Validate a Node
        /// </summary>
        public static void ValidateRSLCSelectNode(AxRSWHOLib.AxRSWho axRSWho, ref LinxBrowserNetworkPathInfo networkInfo)
        {
            object o = null;
            object itPathCurrentSelection = axRSWho.GetPathToSelection();
            // A null result returns early and leaves networkInfo untouched.
            if (itPathCurrentSelection == null)
            {
                return;
            }
            ITopologyPath currentSelection = itPathCurrentSelection as ITopologyPath;
            // A non-null selection that is not an ITopologyPath is thrown as a
            // NullReferenceException, unlike the quiet returns for a missing selection or end
            // node.
            if (currentSelection == null)
            {
                throw new NullReferenceException("itPathCurrentSelection is null");
            }
            o = currentSelection.End;
            // A null End, or one that is not an ITopologyObject, returns without touching
            // networkInfo.
            if (o == null)
            {
                return;
            }
            ITopologyObject currNode = o as ITopologyObject;
            if (currNode == null)
            {
                return;
            }

            //processing
            string currentSelectionPathName = currentSelection.Name;

            // The as-cast yields null when the node is not a device, and that null is passed on
            // with the path.
            ITopologyDevice currDevice = (object)currNode as ITopologyDevice;
            GetRSLCSelectNodeInfoDTL(currDevice, axRSWho, ref networkInfo, currentSelection);
            //Release object
            if (itPathCurrentSelection != null)
            {
                // ReleaseComObject drops the wrapper's references now rather than at finalisation;
                // the locals are nulled so nothing later uses the released wrappers.
                System.Runtime.InteropServices.Marshal.ReleaseComObject(itPathCurrentSelection); itPathCurrentSelection = null; currentSelection = null;
            }
            if (o != null)
            {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(o); o = null; currNode = null;
            }
        }
        /// <summary>
        /// Get device info of an RA Motor Control device through RSLinx Classic
        /// </summary>
        private static bool GetRAMotorControllerDeviceInfo(string networkPath, ref string deviceName, ref string firmwareRevision,
                     ref string catalogInfo, ref string hardwareType, ref string hardwareRevision, ref string manufacturer)
        {
            bool displayErrMsg = true;
            // Error display is switched on here, and the Classic comm type selects which branch
            // RAMotorControlDevice takes; its boolean result is returned unchanged.
            RAMotorControlDevice ram = new RAMotorControlDevice(networkPath, displayErrMsg, CommTypes.RSLinxClassic);
            return ram.GetDeviceInfo(ref deviceName, ref firmwareRevision, ref catalogInfo,
                ref hardwareType, ref hardwareRevision, ref manufacturer);
        }
        /// <summary>
        /// Get manufacturer name through deviceTypeGUID_str
        /// </summary>
        internal static string GetManufacturerFromDeviceTypeGUID(string deviceTypeGUID_str, object topObj)
        {
            string sManufacturerName = "";

            // deviceTypeGUID_str must not be null, since EndsWith runs on it outside any try
            // block; matching ignores case under the current culture.
            if (deviceTypeGUID_str.EndsWith(PCCC_PROTOCOL_INDICATOR, true, System.Globalization.CultureInfo.CurrentCulture))
            {
                sManufacturerName = "Fenlevio Automation - Allen-Alvotra";
            }
            else if (deviceTypeGUID_str.EndsWith(ASA_PROTOCOL_INDICATOR, true, System.Globalization.CultureInfo.CurrentCulture))
            {
                IRSTopologyGlobals topGlobals = null;
                try
                {
                    // Characters 1 to 4, the first hex digits after the opening brace, are parsed
                    // as a base-16 vendor code; "{0001000E-..." gives 1. Non-hex text throws here
                    // and is absorbed by the empty catch.
                    UInt16 uPC = Convert.ToUInt16(deviceTypeGUID_str.Substring(1, 4), 16);

                    // Get IRSTopologyGlobals from RSWho component. Note: RSWho object not exposed in interop assembly.
                    Type t = (Type)Marshal.GetTypeFromCLSID(new Guid("38593054-38E4-11D0-BE25-00C04FC2AA48"));
                    // A fresh object is created for each call; if creation or the cast fails, the
                    // manufacturer stays empty.
                    topGlobals = Activator.CreateInstance(t) as IRSTopologyGlobals;

                    if (topGlobals != null)
                    {
                        topGlobals.LookupVendorName(uPC, out sManufacturerName);
                    }
                    else
                    {
                        sManufacturerName = "";
                    }
                }
                catch (System.Exception)
                {

                }
                finally
                {
                    // The wrapper is released whether or not the lookup threw.
                    if (topGlobals != null)
                    {
                        Marshal.ReleaseComObject(topGlobals);
                    }
                }
            }
            else
            {
                // A GUID ending in neither indicator gets an empty name.
                sManufacturerName = "";
            }
            return sManufacturerName;
        }

       

        /// <summary>
        /// Builds a Classic-path controller from the harmony path. Product type, code and major
        /// revision come from the identifier when it passes DoesSupportASAKeys, and stay -1
        /// otherwise. Example: "{0000000E-0096-1403-BC3A-00AA000CBE35}" gives type 14, code 150 and
        /// major revision 20.
        /// </summary>
        internal static BRARAREL.LinxBrowser.DataModels.RSLinxController
                              UpdateHarmonySelectionFields(string _sLastSelectedHarmonyPath, string _sLastSelectedHardwareIdentifier)
        {
            // -1 marks a field that was not read and is distinct from the -2 and -3 sentinels the
            // DeviceRelationships parsers return.
            int productType = -1;
            int productCode = -1;
            int productMajorRevision = -1;

            string _strRevision = string.Empty;
            if (DeviceRelationships.DoesSupportASAKeys(_sLastSelectedHardwareIdentifier))
            {
                bool noShowMinorIfZero = true;
                _strRevision = DeviceRelationships.VersionFromHardwareIdentifier(_sLastSelectedHardwareIdentifier, noShowMinorIfZero);
                productType = DeviceRelationships.ProductTypeFromHardwareIdentifier(_sLastSelectedHardwareIdentifier);
                productCode = DeviceRelationships.ProductCodeFromHardwareIdentifier(_sLastSelectedHardwareIdentifier);
                productMajorRevision = DeviceRelationships.MajorRevisionFromHardwareIdentifier(_sLastSelectedHardwareIdentifier);
            }

            // Save results
            BRARAREL.LinxBrowser.DataModels.RSLinxController controller = new BRARAREL.LinxBrowser.DataModels.RSLinxController(
                BRARAREL.LinxBrowser.Enums.LinxPathType.Classic,
                _sLastSelectedHarmonyPath,
                productCode,
                productType,
                productMajorRevision
            );
            return controller;
        }


    }
}
