using BRARAREL.LinxBrowser.Enums;

namespace BRARAREL.LinxBrowser.DataModels
{
    /// <summary>
    /// A device chosen in one of the browsers: its path and its identity.
    /// </summary>
    public class RSLinxController
    {
        public RSLinxController(LinxPathType pathType, string path, int productCode, int productType, int majorRevision)
        {
            PathType = pathType;
            Path = path;
            ProductCode = productCode;
            ProductType = productType;
            MajorRevision = majorRevision;
        }

        public LinxPathType PathType { get; }
        public string Path { get; }
        public int ProductCode { get; }
        public int ProductType { get; }
        public int MajorRevision { get; }
    }
}
