/*
 * Declares a device entry dual COM contract that matches IRADevice2_3 member for member, keeps
 * dispatch IDs 1 to 51 and the IDisposable base, and adds two read-only HART name strings as 52
 * and 53. It has its own Guid, so COM clients bind to it separately. Its 53 dispatch IDs run
 * without gaps, so a late-bound caller uses the same numbers as for IRADevice2_3 for every shared
 * member.
 */
using System;
using System.Runtime.InteropServices;

namespace QuanoDor
{
    [ComVisible(true), Guid("14A94391-5F11-4985-A291-9E4E68C89D43"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IRADevice2_4 : IDisposable
    {
        /// <summary>
        /// Settable through COM along with MinorRevision and DeviceRepMechanism; every other
        /// property here can only be read.
        /// </summary>
        [DispId(1)]
        byte MajorRevision
        {
            get;
            set;
        }

        [DispId(2)]
        byte MinorRevision
        {
            get;
            set;
        }

        [DispId(3)]
        string CatalogNumber
        {
            get;
        }

        [DispId(4)]
        string Description
        {
            get;
        }

        [DispId(5)]
        string IconFilePath
        {
            get;
        }

        [DispId(6)]
        string VendorName
        {
            get;
        }

        [DispId(7)]
        string ProductName
        {
            get;
        }

        [DispId(8)]
        ushort VendorID
        {
            get;
        }

        [DispId(9)]
        ushort ProductType
        {
            get;
        }

        [DispId(10)]
        ushort ProductCode
        {
            get;
        }

        [DispId(11)]
        long MaxRSL5KVersion
        {
            get;
        }

        [DispId(12)]
        long MinRSL5KVersion
        {
            get;
        }

        [DispId(13)]
        long MinAOPVersion
        {
            get;
        }

        /// <summary>
        /// Takes the major revision as an int, while MajorRevision above is a byte.
        /// </summary>
        [DispId(14)]
        string GetSeries(int majorRev);

        [DispId(15)]
        string[] GetExternalID(int majorRev);

        [DispId(16)]
        int[] GetSupportedMajorRevisions();

        [DispId(17)]
        string[] GetCategories();

        [DispId(18)]
        string GetExtendedProperty(string propertyName);

        [DispId(19)]
        bool CanProduce();

        [DispId(20)]
        bool CanProduceFromTag();

        [DispId(21)]
        bool CanProduceFromBuffer();

        [DispId(22)]
        csModuleTypeSupportedCls2 IsModuleTypeSupported();

        /// <summary>
        /// Returns IRAPortPropCollection2_1, the same collection type as IRADevice2_3.
        /// </summary>
        [DispId(23)]
        IRAPortPropCollection2_1 GetPorts();

        [DispId(24)]
        string ExportDevice(bool OnLine);

        [DispId(25)]
        csRawDataIfaceType2 DeviceRepMechanism
        {
            get;
            set;
        }

        [DispId(26)]
        csRawDataIfaceType2 GetPreferredDeviceRepMechanism();

        /// <summary>
        /// Marshaled as IUnknown, so the caller gets an untyped COM object and must query it for a
        /// usable interface.
        /// </summary>
        [DispId(27)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        object GetRawInterface();

        [DispId(28)]
        IRACIPIdentity2_1 AcquireCIPIdentityIface();

        [DispId(29)]
        string GetIconFileName();

        [DispId(30)]
        bool IsDeviceHidden();

        [DispId(31)]
        bool UseDefaultMajorRevForAccommodatingCIPKey();

        [DispId(32)]
        string GetPortType(long PortNum);

        [DispId(33)]
        int GetPortConnectorOffset(long PortNum);

        [DispId(34)]
        int GetPortWidth(long PortNum);

        /// <summary>
        /// Compares all five key fields and gives a single result; IsCIPKeyEquivalent2 splits the
        /// identity and catalog matches and omits the minor revision.
        /// </summary>
        [DispId(35)]
        bool IsCIPKeyEquivalent(ushort equivalentVendorID, ushort equivalentProductType, ushort equivalentProductCode, byte equivalentMajorRev, byte equivalentMinorRev);

        [DispId(36)]
        bool MatchesAccommodatingCIPKey(ushort accommodatedVendorID, ushort accommodatedProductType, ushort accommodatedProductCode, byte accommodatedMajorRev, byte accommodatedMinorRev);

        [DispId(37)]
        long[] GetPortNumbers();

        [DispId(38)]
        string[] GetPortTypes();

        [DispId(39)]
        bool IsDuplicateExternalIDSupported();

        /// <summary>
        /// Returns nothing directly; the results are delivered in the out array, which the
        /// implementation assigns.
        /// </summary>
        [DispId(40)]
        void GetAllDevicesWithSameExternalID(CipProductInstanceId adapterKey, out CipProductInstanceId[] cipProductInstanceIdArray);

        [DispId(41)]
        long MaxICE2Version
        {
            get;
        }

        [DispId(42)]
        long MinICE2Version
        {
            get;
        }

        [DispId(43)]
        bool GetNonNeoAggregationObjectSupported(int majorRev);

        [DispId(44)]
        bool GetBankMaster(int majorRev);

        [DispId(45)]
        bool GetChildBankMasterValidation(int majorRev);

        /// <summary>
        /// Both out flags come before the key arguments, so positional late-bound callers pass the
        /// two result slots first.
        /// </summary>
        [DispId(46)]
        void IsCIPKeyEquivalent2(out bool bIdentityMatches, out bool bCatalogMatches, ushort equivalentVendorID, ushort equivalentProductType, ushort equivalentProductCode, byte equivalentMajorRev);

        [DispId(47)]
        void MatchesAccommodatingCIPKey2(out bool bIdentityMatches, out bool bCatalogMatches, ushort accommodatedVendorID, ushort accommodatedProductType, ushort accommodatedProductCode, byte accommodatedMajorRev);

        [DispId(48)]
        bool GetNeoAggregationObjectSupported(int majorRev);

        [DispId(49)]
        bool GetNeoAggregationTarget(int majorRev);

        /// <summary>
        /// The port number is an int here but a long in GetPortType, GetPortConnectorOffset and
        /// GetPortWidth.
        /// </summary>
        [DispId(50)]
        bool GetPortValidation(int PortNum, int majorRev);

        /// <summary>
        /// The release member callable by dispatch ID; the inherited Dispose is not part of what
        /// COM interop exposes through this interface.
        /// </summary>
        [DispId(51)]
        void DisposeDevice();

        /// <summary>
        /// A read-only string with no revision or port argument, unlike the per-revision queries
        /// above.
        /// </summary>
        [DispId(52)]
        string HARTManufacturerName
        {
            get;
        }

        [DispId(53)]
        string HARTPrivateLabelName
        {
            get;
        }
    }
}
