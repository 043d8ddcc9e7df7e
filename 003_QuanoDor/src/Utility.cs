using CatalogDatabase;

namespace QuanoDor
{
    /// <summary>
    /// Conversions between the COM-visible catalog types and the catalog database's own.
    /// </summary>
    internal static class Utility
    {
        /// <summary>
        /// The database adapter type for a raw-data interface type; the preferred and unknown types
        /// have none (Unknown), which the database rejects as a bad device adapter type.
        /// </summary>
        internal static cdDataAdapterType ConvertToCDDataAdapterType(csRawDataIfaceType2 type)
        {
            switch (type)
            {
                case csRawDataIfaceType2.rawIface_ModuleType:
                    return cdDataAdapterType.ModuleType;
                case csRawDataIfaceType2.rawIface_EDS:
                    return cdDataAdapterType.EDS;
                default:
                    return cdDataAdapterType.Unknown;
            }
        }
    }
}
