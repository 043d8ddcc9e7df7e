using System;
using BRARAREL.LinxBrowser.Enums;
using rstop.interop;

namespace BRARAREL.LinxBrowser.Misc
{
    partial class AXRSWhoSelection
    {
        /// <summary>
        /// Records the Classic browser's current selection: its path and end node, its harmony path,
        /// its device's hardware identifier, and the node info read by ValidateRSLCSelectNode.
        /// The harmony path and identifier stay empty when they are not well formed.
        /// </summary>
        internal static void RecordCurrentSelection(bool bNotifyIfIncompatible, AxRSWHOLib.AxRSWho axRSWho,
            ref string sLastSelectedHarmonyPath, ref string sLastSelectedHardwareIdentifier,
            ref ITopologyPath itPathCurrentSelection, ref ITopologyObject itSelectedObject,
            ref LinxBrowserNetworkPathInfo networkInfo)
        {
            sLastSelectedHarmonyPath = string.Empty;
            sLastSelectedHardwareIdentifier = string.Empty;

            ValidateRSLCSelectNode(axRSWho, ref networkInfo);

            itPathCurrentSelection = axRSWho.GetPathToSelection() as ITopologyPath;
            itSelectedObject = itPathCurrentSelection == null ? null : itPathCurrentSelection.End as ITopologyObject;
            if (DeviceRelationships.IsAHarmonyPath(networkInfo.NetworkAddress))
            {
                sLastSelectedHarmonyPath = networkInfo.NetworkAddress;
            }
            ITopologyDevice device = (object)itSelectedObject as ITopologyDevice;
            if (device != null && DeviceRelationships.IsAWellFormattedGUID(device.TypeGUID, bNotifyIfIncompatible))
            {
                sLastSelectedHardwareIdentifier = device.TypeGUID;
            }
        }

        /// <summary>
        /// Sets the network address to the selection's harmony path and reads the device's info
        /// through the device access library; a node that is not a device, or a failed read, marks
        /// the info invalid.
        /// </summary>
        private static void GetRSLCSelectNodeInfoDTL(ITopologyDevice currDevice, AxRSWHOLib.AxRSWho axRSWho,
            ref LinxBrowserNetworkPathInfo networkInfo, ITopologyPath currentSelection)
        {
            networkInfo.NetworkAddress = axRSWho.GetPathStringToSelection();
            networkInfo.IsInvalid = true;
            networkInfo.ErrorCode = (int)ErrorType.FailedWhenGetDeviceInfo;
            if (currDevice == null)
            {
                return;
            }
            networkInfo.Manufacturer = GetManufacturerFromDeviceTypeGUID(currDevice.TypeGUID, currDevice);

            String sDeviceName = "";
            String sFirmwareRevision = "";
            String sCatalogInfo = networkInfo.CatalogInfo;
            String sHardwareType = "";
            String sRevision = "";
            String sManufacturer = "";
            String sSerialNumber = "";
            try
            {
                bool bReturn;
                if (string.Compare(networkInfo.AssetTypeId, Utility.RAMotorControlAssetTypeID, true) == 0)
                {
                    bReturn = GetRAMotorControllerDeviceInfo(networkInfo.NetworkAddress, ref sDeviceName, ref sFirmwareRevision,
                        ref sCatalogInfo, ref sHardwareType, ref sRevision, ref sManufacturer);
                }
                else
                {
                    bReturn = RAFTAC_GetDeviceInfo(currentSelection, networkInfo.NetworkAddress, networkInfo.AssetTypeId, false,
                        ref sDeviceName, ref sFirmwareRevision, ref sCatalogInfo, ref sHardwareType, ref sRevision,
                        ref sManufacturer, ref sSerialNumber);
                }
                if (!bReturn)
                {
                    return;
                }
            }
            catch (System.Exception)
            {
                return;
            }

            if (!string.IsNullOrEmpty(sHardwareType))
            {
                networkInfo.HardwareType = sHardwareType;
            }
            if (sDeviceName.Length <= 0 || sDeviceName == "<unknown>")
            {
                networkInfo.DeviceName = networkInfo.HardwareType;
            }
            else
            {
                networkInfo.DeviceName = sDeviceName == "<ignore>" ? string.Empty : sDeviceName;
            }
            networkInfo.FirmwareRevision = sFirmwareRevision;
            networkInfo.SerialNumber = sSerialNumber;
            if (!string.IsNullOrEmpty(sCatalogInfo))
            {
                networkInfo.CatalogInfo = sCatalogInfo;
            }
            if (!string.IsNullOrEmpty(sRevision))
            {
                networkInfo.HardwareRevision = sRevision;
            }
            if (!string.IsNullOrEmpty(sManufacturer) && networkInfo.Manufacturer == string.Empty)
            {
                networkInfo.Manufacturer = sManufacturer;
            }
            networkInfo.IsInvalid = false;
            networkInfo.ErrorCode = 0;
        }
    }
}
