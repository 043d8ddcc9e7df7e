using System.Runtime.InteropServices;

namespace GalveFen
{
    //reads one EDS record; the licence handshake stands here with it
    [Guid("0E24E1C4-3FE5-4901-8E10-51877970F2C9")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [ComVisible(true)]
    public interface IEdsDatabaseAccess
    {
        EDSDatabaseAccessResult GetEDSInfo(string ASAKey, out RSEdsInfo rsEdsInfo);
        int LicenseCode { get; }
        void ValidateLicense(int License);
    }

    //reads all EDS records in batches
    [Guid("1C72FB73-32E8-4C06-9D6B-386FB62DD94E")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [ComVisible(true)]
    public interface IEdsDatabaseAccess2
    {
        EDSDatabaseAccessResult QueryEDSInfoBegin();
        EDSDatabaseAccessResult QueryEDSInfo(out RSEdsInfo[] rsEdsInfos, ref int count);
        EDSDatabaseAccessResult QueryEDSInfoEnd();
    }

    [Guid("39F981D7-6FA0-4DF3-B40E-4476315EBB17")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [ComVisible(true)]
    public interface IEdsDatabaseAccess3
    {
        EDSDatabaseAccessResult IsASAKeyExist(string strASAKey, out bool isExist);
        EDSDatabaseAccessResult GetLocalizedProductNames(string strASAKey, out string[] strLanguages, out string[] strProductNames);
        EDSDatabaseAccessResult GetVendorName(int vendorID, out string vendorName);
        EDSDatabaseAccessResult GetPublicProductTypeString(int productType, out string productTypeString);
        EDSDatabaseAccessResult GetVendorSpecificProductTypeString(int vendorID, int productType, out string productTypeString);
        EDSDatabaseAccessResult GetClassMappings(out string[] guids, out string[] data);
        EDSDatabaseAccessResult GetExternalIDs(out string[] asaKeys, out string[] externalIDs);
        EDSDatabaseAccessResult GetExternalIDsEx(out string[] asaKeys, out string[] externalIDs, out byte[] duplicateExtIDSupported);
        EDSDatabaseAccessResult IsEDSFileSHA256ValueMatch(string ASAKey, string EDSFileWithFullPath, out bool isMatch);
    }
}
