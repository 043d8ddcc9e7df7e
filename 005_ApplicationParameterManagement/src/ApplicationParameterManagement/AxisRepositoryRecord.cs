/*
 * Immutable result of an axis lookup: module revision and catalog number, application catalog
 * number and version, access bits and attribute list. Everything is stored as passed, with no
 * checks.
 */
namespace ApplicationParameterManagement
{
    public class AxisRepositoryRecord : IRepositoryRecord
    {
        /// <summary>
        /// Arguments come in a different order from the properties: module revision first, then
        /// module catalog number, then the application catalog number and version.
        /// </summary>
        public AxisRepositoryRecord(int moduleMajorRev, string  moduleCatalogNumber, string apmCatalogNumber,
            int apmCatalogNumberVersion, IAccessBits accessBits, ICIPAttribute[] attributes)
        {
            ApplicationCatalogNumber = apmCatalogNumber;
            ApplicationCatalogNumberVersion = apmCatalogNumberVersion;
            AssociatedModuleFirmwareMajorRevision = moduleMajorRev;
            AssociatedModuleCatalogNumber = moduleCatalogNumber;
            AccessBits = accessBits;
            Attributes = attributes;
        }

        #region IRepositoryRecord members
        public int AssociatedModuleFirmwareMajorRevision { get; }
        public string AssociatedModuleCatalogNumber { get; }
        public string ApplicationCatalogNumber { get; }
        public int ApplicationCatalogNumberVersion { get; }
        #endregion IRepositoryRecord members

        #region Axis specific members
        public IAccessBits AccessBits { get; }
        public ICIPAttribute[] Attributes { get; }
        #endregion Axis specific members
    }
}
