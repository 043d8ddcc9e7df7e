using System.Runtime.InteropServices;

namespace GalveFen
{
    /// <summary>
    /// One EDS record as handed to and from COM clients: the basic columns of [EDSInfo] plus the
    /// category, DeviceNet version and port pairs its index strings point at. EdsDatabaseBuild
    /// names this type PellaTroInfo.
    /// </summary>
    [ComVisible(true)]
    public class RSEdsInfo
    {
        public RSEdsBasicInfo EDSBasicInfo { get; set; }
        public string[] ImplementedCategoryCLSIDs { get; set; }
        public string[] ImplementedCategoryNames { get; set; }
        public string[] DeviceNetVersions { get; set; }
        public string[] DeviceNetApplets { get; set; }
        public string[] PortCLSIDs { get; set; }
        public string[] PortNames { get; set; }
    }

    /// <summary>
    /// The basic columns of one [EDSInfo] row. COM has no nullable ints, so each nullable column
    /// has an Is...Null flag beside its value. EdsDatabaseBuild names this type PellaTroBasicInfo.
    /// </summary>
    [ComVisible(true)]
    public class RSEdsBasicInfo
    {
        public string EDSASAKey { get; set; }
        public string VendorName { get; set; }
        public string ProductName { get; set; }
        public string DefaultIcon { get; set; }
        public int NoIconSpecified { get; set; }
        public bool IsNoIconSpecifiedNull { get; set; }
        public string EDSFileName { get; set; }
        public int FileVersion { get; set; }
        public bool IsFileVersionNull { get; set; }
        public string DNetApplet { get; set; }
        public string TopologyChassis { get; set; }
        public string TopologyDevice { get; set; }
        public string TopologyCatalog { get; set; }
        public int MajorVersion { get; set; }
        public bool IsMajorVersionNull { get; set; }
        public int MinorVersion { get; set; }
        public bool IsMinorVersionNull { get; set; }
        public int UseThisMinorVersion { get; set; }
        public bool IsUseThisMinorVersionNull { get; set; }
        public int AlphaVersion { get; set; }
        public bool IsAlphaVersionNull { get; set; }
        public string Slots { get; set; }
        public string SHA256 { get; set; }
        public string HARTManufacturerName { get; set; }
        public string HARTPrivateLabelName { get; set; }
        public string HARTProductTypeString { get; set; }
        public int MajorRevisionAdjustment { get; set; }
        public int MinorRevisionAdjustment { get; set; }
    }
}
