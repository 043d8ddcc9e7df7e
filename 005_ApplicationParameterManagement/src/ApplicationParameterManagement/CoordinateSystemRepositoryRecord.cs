/*
 * Immutable result of a coordinate system lookup, keyed by an object revision instead of module
 * data. It carries the application catalog number and version, access bits and attributes exactly
 * as passed.
 */
namespace ApplicationParameterManagement
{
    public class CoordinateSystemRepositoryRecord : IRepositoryRecord
    {
        public CoordinateSystemRepositoryRecord(int objectRevision, string apmCatalogNumber,
            int apmCatalogNumberVersion, IAccessBits accessBits, ICIPAttribute[] attributes)
        {
            ObjectRevision = objectRevision;
            ApplicationCatalogNumber = apmCatalogNumber;
            ApplicationCatalogNumberVersion = apmCatalogNumberVersion;
            AccessBits = accessBits;
            // The attribute array is kept by reference, so changes the caller makes afterwards
            // show through Attributes.
            Attributes = attributes;
        }

        #region IRepositoryRecord members
        public int ObjectRevision { get; }
        public string ApplicationCatalogNumber { get; }
        public int ApplicationCatalogNumberVersion { get; }
        #endregion IRepositoryRecord members

        #region Coordinate System specific members
        public IAccessBits AccessBits { get; }
        public ICIPAttribute[] Attributes { get; }
        #endregion Coordinate System specific members
    }
}
