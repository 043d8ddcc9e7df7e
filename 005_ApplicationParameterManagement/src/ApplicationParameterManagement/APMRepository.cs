/*
 * COM-visible entry point for looking up application parameter records. Every record or version
 * query first asks the IRobotCatalog for the repository table that owns the application catalog
 * number. It throws ApplicationCatalogNumberBaseNotFoundException when there is none, and
 * otherwise forwards the call to that table. Answers come back through out parameters, which stay
 * unassigned when an exception escapes.
 */
using System;
using System.Runtime.InteropServices;

namespace ApplicationParameterManagement
{
    /// <summary>
    /// With ClassInterfaceType.None, COM clients reach the class only through the interfaces it
    /// implements, here IAPMRepository.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    // The reason for having an APM repository class separate from an APMRoot class is for unit testing purposes.
    // The APMRepository is designed to be used by exterior assemblies.
    [ProgId("ApplicationParameterManagement.APMRepository")]
    [Guid("CD2CAA12-5769-4CC5-B79E-28FDFCF86237")]
    public class APMRepository : IAPMRepository
    {
        private IRobotCatalog Catalog { get; }

        #region Public Methods

        /// <summary>
        /// COM creates objects through a public parameterless constructor, so this one supplies a
        /// default RobotCatalog; other callers can pass their own catalog to the second
        /// constructor.
        /// </summary>
        public APMRepository()
            :this(new RobotCatalog())
        {
        }

        public APMRepository(IRobotCatalog robotCatalog)
        {
            Catalog = robotCatalog;
        }

        public void GetCoordinateSystemRepositoryRecord(string applicationCatalogNumber, 
            int applicationCatalogNumberVersion, int objectRevision, out IRepositoryRecord repositoryRecord)
        {
            ARepositoryTable repositoryTable = GetRepositoryTable(applicationCatalogNumber);
            repositoryRecord = repositoryTable.GetRepositoryRecord(applicationCatalogNumber,
                applicationCatalogNumberVersion, objectRevision);
        }

        public void GetAxisRepositoryRecord(string applicationCatalogNumber, int applicationCatalogNumberVersion,
            int moduleMajorRevision, string moduleCatalogNumber, out IRepositoryRecord repositoryRecord)
        {
            ARepositoryTable repositoryTable = GetRepositoryTable(applicationCatalogNumber);
            // The table method takes the module catalog number before the major revision, the
            // reverse of this method's parameter order.
            repositoryRecord = repositoryTable.GetRepositoryRecord(applicationCatalogNumber, 
                applicationCatalogNumberVersion, moduleCatalogNumber, moduleMajorRevision);
        }

        public void GetAvailableApplicationCatalogNumberVersions(string applicationCatalogNumber, out int[] availableVersions)
        {
            ARepositoryTable repositoryTable = GetRepositoryTable(applicationCatalogNumber);
            availableVersions = repositoryTable.GetAvailableApplicationCatalogNumberVersions(applicationCatalogNumber);
        }

        public void GetOtherApplicationCatalogNumbers(string applicationCatalogNumber, out string[] otherApplicationCatalogNumbers)
        {
            ARepositoryTable repositoryTable = GetRepositoryTable(applicationCatalogNumber);
            otherApplicationCatalogNumbers = repositoryTable.GetOtherApplicationCatalogNumbers(applicationCatalogNumber);
        }

        public void GetApplicationParameterManagementRepositoryVersion(out int majorRevision, out int minorRevision)
        {
            // Reads both revisions straight from the catalog without a table lookup, so no
            // application catalog number is involved.
            majorRevision = Catalog.MajorRevision;
            minorRevision = Catalog.MinorRevision;
        }
        #endregion Public Methods

        #region Private Methods

        private ARepositoryTable GetRepositoryTable(string applicationCatalogNumber)
        {
            ARepositoryTable repositorytable = Catalog.GetRepositoryTable(applicationCatalogNumber);
            if (repositorytable == null)
            {
                throw new ApplicationCatalogNumberBaseNotFoundException();
            }

            return repositorytable;
        }
        #endregion Private members
    }
}
