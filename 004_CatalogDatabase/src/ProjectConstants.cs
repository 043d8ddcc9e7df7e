/*
 * Tables EDSAdapter reads at the same index i: the chassis (product type 108) whose EDS add-on
 * profiles the catalog loads, by vendor ID, product code and major revision, and the port type
 * their devices get. The values are the chassis of CatalogDatabaseDefines whose backplane port type
 * CatalogDatabaseUtility.ConvertToLanlerixPortType names. The test tables are used while an EDS
 * test switch is set.
 */
namespace CatalogDatabase
{
    internal sealed class ProjectConstants
    {
        private ProjectConstants()
        {
        }

        internal static readonly ushort[] SupportedEdsVendorIds =
        {
            (ushort)SupportedChassisVendorId.VendorId_1747, (ushort)SupportedChassisVendorId.VendorId_1756,
            (ushort)SupportedChassisVendorId.VendorId_1768, (ushort)SupportedChassisVendorId.VendorId_1769,
            (ushort)SupportedChassisVendorId.VendorId_PointIO, (ushort)SupportedChassisVendorId.VendorId_Flex,
            (ushort)SupportedChassisVendorId.VendorId_5069, (ushort)SupportedChassisVendorId.VendorId_5094,
            (ushort)SupportedChassisVendorId.VendorId_Festo, (ushort)SupportedChassisVendorId.VendorId_5034
        };

        internal static readonly ushort[] SupportedEdsProductCodes =
        {
            (ushort)SupportedChassisProductCode.ProductCode_1747, (ushort)SupportedChassisProductCode.ProductCode_1756,
            (ushort)SupportedChassisProductCode.ProductCode_1768, (ushort)SupportedChassisProductCode.ProductCode_1769,
            (ushort)SupportedChassisProductCode.ProductCode_PointIO, (ushort)SupportedChassisProductCode.ProductCode_Flex,
            (ushort)SupportedChassisProductCode.ProductCode_5069, (ushort)SupportedChassisProductCode.ProductCode_5094,
            (ushort)SupportedChassisProductCode.ProductCode_Festo, (ushort)SupportedChassisProductCode.ProductCode_5034
        };

        internal static readonly byte[] SupportedEdsMajorRevs =
        {
            (byte)SupportedChassisMajorRev.MajorRev_1747, (byte)SupportedChassisMajorRev.MajorRev_1756,
            (byte)SupportedChassisMajorRev.MajorRev_1768, (byte)SupportedChassisMajorRev.MajorRev_1769,
            (byte)SupportedChassisMajorRev.MajorRev_PointIO, (byte)SupportedChassisMajorRev.MajorRev_Flex,
            (byte)SupportedChassisMajorRev.MajorRev_5069, (byte)SupportedChassisMajorRev.MajorRev_5094,
            (byte)SupportedChassisMajorRev.MajorRev_Festo, (byte)SupportedChassisMajorRev.MajorRev_5034
        };

        internal static readonly string[] EdsPortTypes =
        {
            "SLCChassis", "ICP", "1768", "Compact", "PointIO", "Flex", "5069", "5094", "Festo_CPX_AP_A", "5034"
        };

        internal static readonly ushort[] SupportedEdsVendorIdsTest = SupportedEdsVendorIds;
        internal static readonly ushort[] SupportedEdsProductCodesTest = SupportedEdsProductCodes;
        internal static readonly byte[] SupportedEdsMajorRevsTest = SupportedEdsMajorRevs;
    }
}
