/*
 * Declares the contracts for fetching parameter records by application catalog number and version,
 * along with the typed CIP attribute values those records carry. IAPMRepository is the lookup
 * surface, and it hands every result back through out parameters. Each IRepositoryRecord joins its
 * key (catalog number plus version) to an IAccessBits set and an array of base ICIPAttribute
 * entries. Every CIPDataType member has a derived attribute interface with the same suffix, and
 * that interface adds a Value of a fixed CLR type.
 */
using System;
using System.Runtime.InteropServices;

namespace ApplicationParameterManagement
{
	/// <summary>
	/// Gives a catalog-level view that returns an ARepositoryTable and reports its own major and
	/// minor revision. It carries no ComVisible attribute, unlike most interfaces here.
	/// </summary>
	public interface IRobotCatalog
	{
        /// One/two step process: 
        /// 1. GetRepositoryTable: gets First Table using Application Catalog Number
        /// 2. GetRecord: Find version of the Application Catalog Number
        ///--------------------------------------------------------------------------------
        ARepositoryTable GetRepositoryTable(string applicationCatalogNumber);

        /// <summary>
        /// Read together with MinorRevision, which has the same shape as the revision pair returned
        /// by GetApplicationParameterManagementRepositoryVersion.
        /// </summary>
        int MajorRevision { get; }
        int MinorRevision { get; }
    }

    /// <summary>
    /// The Guid fixes the COM interface ID. Changing it breaks any COM client already bound to this
    /// interface.
    /// </summary>
    [Guid("1743F545-A546-43BA-81E8-22B0B57E8593"), ComVisible(true)]
    public interface IRepositoryRecord
    {
        string ApplicationCatalogNumber { get; }
        int ApplicationCatalogNumberVersion { get; }
        IAccessBits AccessBits { get; }

        /// <summary>
        /// Typed only as the base interface. To read the value of an entry, a caller must go
        /// through the derived interface that matches the entry's DataType.
        /// </summary>
        ICIPAttribute[] Attributes { get; }
    }

    [ComVisible(true)]
    public interface IAPMRepository
    {
        /// <summary>
        /// The coordinate-system lookup is keyed by the catalog number, its version and an object
        /// revision. The axis lookup below takes a module major revision and module catalog number
        /// in place of the object revision.
        /// </summary>
        void GetCoordinateSystemRepositoryRecord(string applicationCatalogNumber, int applicationCatalogNumberVersion,
            int objectRevision, out IRepositoryRecord repositoryRecord);

        void GetAxisRepositoryRecord(string applicationCatalogNumber, int applicationCatalogNumberVersion,
            int moduleMajorRevision, string moduleCatalogNumber, out IRepositoryRecord repositoryRecord);

        /// <summary>
        /// Returns the version numbers that exist for one catalog number. These are the values
        /// accepted as applicationCatalogNumberVersion by the two record lookups.
        /// </summary>
        void GetAvailableApplicationCatalogNumberVersions(string applicationCatalogNumber, out int[] availableVersions);

        void GetOtherApplicationCatalogNumbers(string applicationCatalogNumber, out string[] otherApplicationCatalogNumbers);

        /// <summary>
        /// Returns the repository's own revision as two separate integers through out parameters.
        /// </summary>
        void GetApplicationParameterManagementRepositoryVersion(out int majorRevision, out int minorRevision);
    }

    /// <summary>
    /// Holds the same two-part key that IRepositoryRecord exposes.
    /// </summary>
    public interface IAPMKey
    {
        string ApplicationCatalogNumber { get; }
        int ApplicationCatalogNumberVersion { get; }
    }

    [ComVisible(true)]
    public interface IAccessBits
    {
        /// <summary>
        /// Keeps separate set and get arrays for the controller side and for the drive side, each
        /// as int arrays.
        /// </summary>
        int[] ControllerSetAttributeAccessBits { get; }
        int[] ControllerGetAttributeAccessBits { get; }
        int[] DriveSetAttributeAccessBits { get; }
        int[] DriveGetAttributeAccessBits { get; }
    }

    /// <summary>
    /// The members take implicit values in declaration order, from BYTE = 0 to UINTLENGTH_REALARRAY
    /// = 22; for example, STRING = 13. Inserting or reordering members shifts the numbers that COM
    /// clients see.
    /// </summary>
    [ComVisible(true)]
    public enum CIPDataType
    {
        BYTE, WORD, DWORD, LWORD, USINT, UINT, UDINT, ULINT, INT, DINT, LINT, REAL, LREAL, STRING,
        FIXEDLENGTH_BYTEARRAY, FIXEDLENGTH_USINTARRAY, FIXEDLENGTH_INTARRAY, FIXEDLENGTH_REALARRAY,
        UINTLENGTH_BYTEARRAY, UINTLENGTH_UINTARRAY, UINTLENGTH_UDINTARRAY, UINTLENGTH_DINTARRAY, UINTLENGTH_REALARRAY
    }

    [ComVisible(true)]
    public interface ICIPAttribute
    {
        /// <summary>
        /// Derived interfaces redeclare Id and DataType, which hides these members. A class that
        /// uses explicit interface implementation must therefore supply both the base and the
        /// derived members.
        /// </summary>
        int Id { get; }
        CIPDataType DataType { get; }
    }

    [ComVisible(true)]
    public interface ICIPAttributeBYTE : ICIPAttribute
    {
        /// <summary>
        /// BYTE and USINT both map to Byte, so only DataType tells these two apart.
        /// </summary>
        Byte Value { get; }
        int Id { get; }
        CIPDataType DataType { get; }
    }

    [ComVisible(true)]
    public interface ICIPAttributeDINT : ICIPAttribute
    {
        Int32 Value { get; }
        int Id { get; }
        CIPDataType DataType { get; }
    }

    [ComVisible(true)]
    public interface ICIPAttributeDWORD : ICIPAttribute
    {
        UInt32 Value { get; }
        int Id { get; }
        CIPDataType DataType { get; }
    }

    [ComVisible(true)]
    public interface ICIPAttributeFIXEDLENGTH_BYTEARRAY : ICIPAttribute
    {
        /// <summary>
        /// FIXEDLENGTH_BYTEARRAY and FIXEDLENGTH_USINTARRAY both expose Byte[].
        /// </summary>
        Byte[] Value { get; }
        int Id { get; }
        CIPDataType DataType { get; }
    }

    [ComVisible(true)]
    public interface ICIPAttributeFIXEDLENGTH_INTARRAY : ICIPAttribute
    {
        /// <summary>
        /// Elements are Int16, the same width that ICIPAttributeINT uses for a single value.
        /// </summary>
        Int16[] Value { get; }
        int Id { get; }
        CIPDataType DataType { get; }
    }

    [ComVisible(true)]
    public interface ICIPAttributeFIXEDLENGTH_REALARRAY : ICIPAttribute
    {
        float[] Value { get; }
        int Id { get; }
        CIPDataType DataType { get; }
    }

    [ComVisible(true)]
    public interface ICIPAttributeFIXEDLENGTH_USINTARRAY : ICIPAttribute
    {
        Byte[] Value { get; }
        int Id { get; }
        CIPDataType DataType { get; }
    }

    [ComVisible(true)]
    public interface ICIPAttributeINT : ICIPAttribute
    {
        Int16 Value { get; }
        int Id { get; }
        CIPDataType DataType { get; }
    }

    [ComVisible(true)]
    public interface ICIPAttributeLINT : ICIPAttribute
    {
        Int64 Value { get; }
        int Id { get; }
        CIPDataType DataType { get; }
    }

    [ComVisible(true)]
    public interface ICIPAttributeLREAL : ICIPAttribute
    {
        Double Value { get; }
        int Id { get; }
        CIPDataType DataType { get; }
    }

    [ComVisible(true)]
    public interface ICIPAttributeLWORD : ICIPAttribute
    {
        UInt64 Value { get; }
        int Id { get; }
        CIPDataType DataType { get; }
    }

    [ComVisible(true)]
    public interface ICIPAttributeREAL : ICIPAttribute
    {
        float Value { get; }
        int Id { get; }
        CIPDataType DataType { get; }
    }

    [ComVisible(true)]
    public interface ICIPAttributeSTRING : ICIPAttribute
    {
        String Value { get; }
        int Id { get; }
        CIPDataType DataType { get; }
    }

    [ComVisible(true)]
    public interface ICIPAttributeUDINT : ICIPAttribute
    {
        UInt32 Value { get; }
        int Id { get; }
        CIPDataType DataType { get; }
    }

    [ComVisible(true)]
    public interface ICIPAttributeUINT : ICIPAttribute
    {
        UInt16 Value { get; }
        int Id { get; }
        CIPDataType DataType { get; }
    }

    [ComVisible(true)]
    public interface ICIPAttributeUINTLENGTH_BYTEARRAY : ICIPAttribute
    {
        Byte[] Value { get; }
        int Id { get; }
        CIPDataType DataType { get; }
    }

    /// <summary>
    /// Starting here, the interfaces carry explicit Guids, so their COM interface IDs stay fixed.
    /// </summary>
    [Guid("0937B788-A9DA-49F5-9C9F-7371DE3B7799"), ComVisible(true)]
    public interface ICIPAttributeUINTLENGTH_DINTARRAY : ICIPAttribute
    {
        Int32[] Value { get; }
        int Id { get; }
        CIPDataType DataType { get; }
    }

    [Guid("E534B76C-6A03-4DA6-88AD-1621A30A81F3"), ComVisible(true)]
    public interface ICIPAttributeUINTLENGTH_REALARRAY : ICIPAttribute
    {
        float[] Value { get; }
        int Id { get; }
        CIPDataType DataType { get; }
    }

    [Guid("2A4A4E42-D941-437E-A15D-CC5F65734809"), ComVisible(true)]
    public interface ICIPAttributeUINTLENGTH_UDINTARRAY : ICIPAttribute
    {
        UInt32[] Value { get; }
        int Id { get; }
        CIPDataType DataType { get; }
    }

    [Guid("BF8F9BAB-456C-4FA3-B8DB-308D80FA2450"), ComVisible(true)]
    public interface ICIPAttributeUINTLENGTH_UINTARRAY : ICIPAttribute
    {
        UInt16[] Value { get; }
        int Id { get; }
        CIPDataType DataType { get; }
    }

    [Guid("75413FC6-25C1-4AF1-A8B0-0169CC49E362"), ComVisible(true)]
    public interface ICIPAttributeULINT : ICIPAttribute
    {
        UInt64 Value { get; }
        int Id { get; }
        CIPDataType DataType { get; }
    }

    [Guid("58A2202E-D84E-4C41-B7F4-2CDDB4CE1B92"), ComVisible(true)]
    public interface ICIPAttributeUSINT : ICIPAttribute
    {
        Byte Value { get; }
        int Id { get; }
        CIPDataType DataType { get; }
    }

    [Guid("4DB405A9-03DB-412D-8BD8-70B24AB481B5"), ComVisible(true)]
    public interface ICIPAttributeWORD : ICIPAttribute
    {
        /// <summary>
        /// WORD exposes UInt16, the same CLR type as UINT.
        /// </summary>
        UInt16 Value { get; }
        int Id { get; }
        CIPDataType DataType { get; }
    }
}
