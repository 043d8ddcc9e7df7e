using System;
using System.Runtime.InteropServices;

namespace GalveFen
{
    //"internal use": the database file and the EDS records, external IDs, class mappings, localized names and version
    [Guid("9F48C8FB-4407-4161-960F-D2AF6AC7F800")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [ComVisible(true)]
    public interface IEdsDatabaseBuild
    {
        EDSDatabaseAccessResult SetDBFile(string dbFile);
        EDSDatabaseAccessResult RegisterMultiEDSInfos(RSEdsInfo[] pellaTroInfoList, bool areNewOnes);
        EDSDatabaseAccessResult RegisterEDSInfo(RSEdsInfo pellaTroInfo, bool isNewOne);
        EDSDatabaseAccessResult RegisterEDSInfoWithSHAValue(RSEdsInfo pellaTroInfo, bool isNewOne, string EDSFileWithFullPath);
        EDSDatabaseAccessResult UnregisterEDSInfo(string strASAKey);
        EDSDatabaseAccessResult AddAllExternalIDs(string[] Names, string[] Data);
        EDSDatabaseAccessResult RemoveExternalID(string strASAKey);
        EDSDatabaseAccessResult AddAllExternalIDsEx(string[] Names, string[] Data, byte[] duplicateExternalIDSupported);
        EDSDatabaseAccessResult AddAllClassMappings(string[] Names, string[] Data);
        EDSDatabaseAccessResult RemoveClassMapping(string guid);
        EDSDatabaseAccessResult AddLocalizedProductNames(string strASAKey, string[] strLanguages, string[] strProductNames);
        EDSDatabaseAccessResult RemoveLocalizedProductNames(string strASAKey);
        EDSDatabaseAccessResult SetDBVersion(string strVersion, string strProductName, DateTime dateTime);
    }

    //"3rd parties": vendor names and product type strings
    [Guid("B7FDB412-1EDF-4380-B049-A6D3EBD44298")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [ComVisible(true)]
    public interface IEdsDatabaseBuild2
    {
        EDSDatabaseAccessResult AddVendorName(int vendorID, string vendorName);
        EDSDatabaseAccessResult AddPublicProductTypeString(int productType, string productTypeString);
        EDSDatabaseAccessResult AddVendorSpecificProductTypeString(int vendorID, int productType, string productTypeString);
        EDSDatabaseAccessResult GetAllVendorNames(out int[] vendorIDs, out string[] vendorNames);
        EDSDatabaseAccessResult GetAllPublicProductTypeString(out int[] productTypes, out string[] productTypeStrings);
        EDSDatabaseAccessResult GetAllVendorSpecificProductTypeString(out int[] vendorIDs, out int[] productTypes, out string[] productTypeStrings);
    }

    //"ACM internal use"
    [Guid("61596649-7E3D-419D-86F6-C63FB213A039")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [ComVisible(true)]
    public interface IEdsDatabaseBuild3
    {
        EDSDatabaseAccessResult CommitEDSChanges();
    }
}
