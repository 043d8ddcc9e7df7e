// Stand-in for the host's EDS manager type library (RSEDS) as part 004 calls it: the interfaces,
// structs, enums and coclasses with the called members only. The work behind them is done by
// EdsLibrary.cs over a folder of EDS-like files. Not the host's code.
using System;
using System.Runtime.InteropServices;

namespace RSEDS
{
    public struct ASAREVISION
    {
        public byte major;
        public byte minor;
    }

    /// <summary>Identity of one EDS revision: vendor, product type, product code and revision.</summary>
    public struct ASAKEY
    {
        public ushort vendorID;
        public ushort productType;
        public ushort productCode;
        public ASAREVISION revision;
    }

    /// <summary>EDS properties read through IEDSManager7.GetEDSProperty ([Device] keywords, see EdsLibrary).</summary>
    public enum EDSPROPERTY
    {
        IPROPERTY_PRODUCTNAME,
        IPROPERTY_DEFAULTCMID,
        IPROPERTY_DEFAULTMINORREV,
        IPROPERTY_EDS_CAPSET,
        IPROPERTY_ELECTRONICKEY_MAJOR_REVISION_ADJUSTMENT,
        IPROPERTY_ELECTRONICKEY_MINOR_REVISION_ADJUSTMENT,
        IPROPERTY_HART_DEVICE_MANUFAC,
        IPROPERTY_HART_DEVICE_PRIVATELABELDISTRIBUTOR,
        IPROPERTY_HART_DEVICE_TYPNAME,
        IPROPERTY_IOLINK_DEVICEFAMILY,
        IPROPERTY_IOLINK_VENDORNAME,
        IPROPERTY_VENDORNAME,
        IPROPERTY_PRODTYPESTR,
        EDS_ICON,
        EDSPROPERTY_ICON,
        EDSPROPERTY_CATALOGNUMBERS,
        EDSPROPERTY_CATEGORIES,
        EDSPROPERTY_PROPERTYOVERRIDECATEGORIES,
        EDSPROPERTY_GENERIC_CATEGORIES
    }

    [ComImport, Guid("5E0C3A10-0004-4000-8000-000000000001"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ASAKeyObject
    {
        int Vendor { get; set; }
        int productType { get; set; }
        int productCode { get; set; }
        short MajorRev { get; set; }
        short MinorRev { get; set; }
    }

    [ComImport, Guid("5E0C3A10-0004-4000-8000-000000000002"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IASAKeys
    {
        void Count(out uint count);
        void Reset();
        void Next(uint celt, out ASAKEY key, out uint fetched);
        void Remove(ref ASAKEY key);
    }

    [ComImport, Guid("5E0C3A10-0004-4000-8000-000000000003"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IEDSManager7
    {
        void Refresh2();
        void QueryKeys3(bool useKey, ASAKEY key, string query, out ASAKeyObject[] keys);
        void GetRevisionStatus(ref ASAKEY key, out byte majorRev, out byte minorRev, out byte status);
        void GetIconPath(out string path);
        uint GetEDSProperty(ref ASAKEY key, EDSPROPERTY property, int length, [MarshalAs(UnmanagedType.LPWStr)] string buffer);
        void GetInternationalizationProdName(ref ASAKEY key, out uint[] lcids, out string[] names);
        void GetPortCount(ASAKEY key, out int count);
        void QueryProductRevisions(ref ASAKEY key, out IASAKeys revisions);
        void GetEDSObjectEx(ref ASAKEY key, ref Guid iid, bool reinstantiate, bool addRef, out IntPtr device);
        void IsDuplicateExternalIDSupported(ref ASAKEY key, out bool supported);
        void GetAllDevicesWithSameExternalID(ref ASAKEY key, ref ASAKEY adapterKey, out ASAKeyObject[] keys);
    }

    [ComImport, Guid("5E0C3A10-0004-4000-8000-000000000004"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IEDSManagerDisp
    {
        bool IsA(ASAKeyObject key, string className);
    }

    [ComImport, Guid("5E0C3A10-0004-4000-8000-000000000005"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IEDSDevice7
    {
        string GetLocalizedProductName();
        bool GetKeywordAsString(string section, string keyword, out string value);
        void PutLocaleId(uint localeID);
        string GetHARTManufacturerName();
        uint GetHARTPrivateLabelName(out string name);
        string GetHARTProductTypeString();
        EDSParser GetCurrentParser();
        void Query(string query, out bool result);
        void PortNumbersAndTypeStrings(out int[] portNumbers, out string[] portTypes);
        void ConnectorOffset(int portNumber, out int offset);
        void Width(int portNumber, out int width);
        int GetPortCount();
        IEDSPort GetPortByInstance(short instance);
        short GetClassificationCount();
        IEDSClassification GetClassification(short index);
    }

    [ComImport, Guid("5E0C3A10-0004-4000-8000-000000000006"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IEDSParser
    {
        object GetFieldAt(short index, string section, string keyword);
    }

    [ComImport, Guid("5E0C3A10-0004-4000-8000-000000000007"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface EDSParser : IEDSParser { }

    [ComImport, Guid("5E0C3A10-0004-4000-8000-000000000008"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IEDSPort
    {
        string GetPortType();
        int GetPortNumber();
        string GetPortName();
    }

    [ComImport, Guid("5E0C3A10-0004-4000-8000-000000000009"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IEDSClassification
    {
        string GetEntry(int index);
    }

    /// <summary>Key object handed out by QueryKeys3 and built by callers for IsA.</summary>
    [ComVisible(true), ClassInterface(ClassInterfaceType.None)]
    public class ASAKeyObjectClass : ASAKeyObject
    {
        public int Vendor { get; set; }
        public int productType { get; set; }
        public int productCode { get; set; }
        public short MajorRev { get; set; }
        public short MinorRev { get; set; }
    }
}
