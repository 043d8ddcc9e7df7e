using System;
using System.Resources;
using System.Runtime.InteropServices;

namespace QuanoDor
{
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [Guid("E378CB42-21A0-4FC1-9234-AD8C722E63BE")]
    public interface IRADeviceCatalog2_1
    {
        [DispId(1)]
        long Count { get; }

        [DispId(2)]
        long LastDMTime { get; }

        //NOTE: use C# String[] complex syntax - which will compile *to* dual interface SAFEARRAY(VARIANT)s of
        //BSTRs. Using SAFEARRAY(BSTR) loses it's following params.
        //When just using SAFEARRAY(params) that works...and it's backword compatible in C#. Trying to pass
        //these returned arrays into another COM backed by this DeviceCatalog2 dual interface gets interpreted
        //correctly as SAFEARRAY(BSTR) everytime.
        //This works at runtime and when CT's are used in the IDE

        [DispId(3)]
        void FilterDevices(string[] portTypes, string[] inclusiveFilters, string[] exclusiveFilters,
                           bool showHidden);

        [DispId(4)]
        void QueryDevices(string query);

        [DispId(5)]
        IRADevice2_2 GetDeviceByIndex(int index);

        [DispId(6)]
        IRADevice2_2 GetDeviceByCIPKey(ushort ushVendorID, ushort ushProductType, ushort ushProductCode, byte majorRev,
                                     byte minorRev, bool searchFilteredList);

        [DispId(7)]
        IRADevice2_2 GetDeviceByNumber(string strCatalogNumber, byte majorRev, byte minorRev);

        [DispId(8)]
        csDeviceRegisterStatus2 IsDeviceRegistered(ushort ushVendorID, ushort ushProductType, ushort ushProductCode,
                                                   byte majorRev, byte minorRev);

        [DispId(9)]
        IRACIPIdentity2 AcquireCIPIdentityIface();

        [DispId(10)]
        string ExportDevicesAsXML(bool OnLine);

        [DispId(11)]
        string GetIconFileName(ushort ushVendorID, ushort ushProductType,
                               ushort ushProductCode, byte majorRev, byte minorRev, bool searchFilteredList);

        [DispId(12)]
        bool RefreshDatabaseIfNeeded(bool bRefreshDeviceCatalog);
    }
}
