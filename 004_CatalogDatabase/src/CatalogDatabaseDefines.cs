/*
 * Enumerations for the catalog database: module support classes, chassis identity values, logical
 * port numbers, language codes, architecture IDs, icon status and data adapter kinds. Chassis
 * identity is split across three enums whose members pair up by their shared suffix.
 */
using System;
using System.Runtime.InteropServices;

namespace CatalogDatabase
{
	//
	//-----Module Type Supported Enumerations-------------------------------------------
	//
	public enum cdModuleTypeSupportedCls
	{
		/// <summary>
		/// A negative value means not supported, and the Classic and AddOn members keep the same
		/// magnitude with opposite sign: -2/2 and -3/3.
		/// </summary>
		NotSupported              = -1,
		Classic_NotSupported      = -2,
		AddOn_NotSupported        = -3,
		Classic_Supported         =  2,
		AddOn_Supported           =  3
	}

	//
	//-----Chassis Enumerations----------------------------------------------------------
	//
	public enum SupportedChassisVendorId
	{
		/// <summary>
		/// Eleven of the twelve members share 0x01, so converting that value back to a name may
		/// return any of them; compare by value instead.
		/// </summary>
		VendorId_1747            = 0x01,
		VendorId_1756            = 0x01,
		VendorId_1768            = 0x01,
		VendorId_1769            = 0x01,
		VendorId_CompactLanlerix    = 0x01,
		VendorId_PointIO         = 0x01,
		VendorId_CompactBlock    = 0x01,
		VendorId_Flex            = 0x01,
		VendorId_5069            = 0x01,
		VendorId_5094            = 0x01,
		VendorId_Festo           = 0x1A,
		VendorId_5034            = 0x01,
	}
	public enum SupportedChassisProductCode
	{
		/// <summary>
		/// Each product code pairs with the same-suffixed vendor and major-revision members; for
		/// example, Festo is vendor 0x1A, product 0x36BA, major revision 0x01.
		/// </summary>
		ProductCode_1747         = 0x0022,
		ProductCode_1756         = 0x0016,
		ProductCode_1768         = 0x0060,
		ProductCode_1769         = 0x005B,
		ProductCode_CompactLanlerix = 0x0038,
		ProductCode_PointIO      = 0x0065,
		ProductCode_CompactBlock = 0x0040,
		ProductCode_Flex         = 0x0021,
		ProductCode_5069         = 0x014A,
		ProductCode_5094         = 0x01CD,
		ProductCode_Festo        = 0x36BA,
		ProductCode_5034         = 0x02A6,
	}
	public enum SupportedChassisMajorRev
	{
		MajorRev_1747            = 0x02,
		MajorRev_1756            = 0x01,
		MajorRev_1768            = 0x01,
		MajorRev_1769            = 0x01,
		MajorRev_CompactLanlerix    = 0x01,
		MajorRev_PointIO         = 0x01,
		MajorRev_CompactBlock    = 0x01,
		MajorRev_Flex            = 0x01,
		MajorRev_5069            = 0x01,
		MajorRev_5094            = 0x01,
		MajorRev_Festo           = 0x01,
		MajorRev_5034            = 0x01,
	}
	public enum StandardChassisID
	{
		/// <summary>
		/// Takes 0x01 from the 1747 vendor member.
		/// </summary>
		VendorID                 = SupportedChassisVendorId.VendorId_1747,
		ProductType              = 0x6C,
		MinorRev                 = 0x01,
	}

	public enum PortNumbers	//--Logical port numbers--//
	{
		DefaultPort				= 0x63,
		ChassisPort				= 0x01
	}

	//
	//---LCID Enumeration----------------------------------------------------------------
	//
	public enum LCID
	{
		/// <summary>
		/// The values are Windows locale identifiers, for example 1033 for en-US and 2052 for
		/// zh-CN, so they fit the CultureInfo(int) constructor.
		/// </summary>
		CatalogDB_LANG_ENGLISH = 1033,
		CatalogDB_LANG_PORTUGUESE = 1046,
		CatalogDB_LANG_FRENCH = 1036,
		CatalogDB_LANG_ITALIAN = 1040,
		CatalogDB_LANG_GERMAN = 1031,
		CatalogDB_LANG_SPANISH = 1034,
		CatalogDB_LANG_CHINESE = 2052,
		CatalogDB_LANG_JAPANESE = 1041,
		CatalogDB_LANG_KOREA = 1042
	}

	//
	//---Architecture ID Enumeration-----------------------------------------------------
	//
	public enum cdArchitectureIDCls
	{
		InvalidArchitectureID = 0x00,
		PriorICE2 = 0x01,
		ICE2 = 0x02,
		/// <summary>
		/// Takes the implicit value 3, one past ICE2, which counts the IDs 0 through 2.
		/// </summary>
		MaximumNumberOfArchitectureIDs
	}

	public enum IconDefinedStatus
	{
		/// <summary>
		/// IconNotDefined is 0, so it is also the default value of the enum.
		/// </summary>
		IconNotDefined,
		IconDefined
	}

	public enum cdDataAdapterType
	{
		/// <summary>
		/// No member has the value 0, so default(cdDataAdapterType) is an unnamed 0, not Unknown.
		/// </summary>
		Unknown = -1,
		ModuleType = 1,
		EDS = 2
	}
}
