using ApplicationParameterManagement;
using Xunit;

namespace BRARAREL.Tests.Part005
{
    public class APMRepositoryTests
    {
        private readonly IAPMRepository repository = new APMRepository();

        // Version 0 asks for the latest axis record of a joint; this joint's table stands only in numbered pieces.
        [Fact]
        public void GetAxisRepositoryRecord_VersionZero_GivesLatestRecord()
        {
            repository.GetAxisRepositoryRecord("Solrenex_NJ60_220_J6", 0, 13, "2198-D020-ERS3", out var record);

            var axis = Assert.IsType<AxisRepositoryRecord>(record);
            Assert.Equal(1, axis.ApplicationCatalogNumberVersion);
            Assert.Equal("2198-D020-ERS3", axis.AssociatedModuleCatalogNumber);
            Assert.NotEmpty(axis.Attributes);
        }

        // The attribute IDs of a coordinate system record written with named IDs.
        [Fact]
        public void GetCoordinateSystemRepositoryRecord_GivesAttributesById()
        {
            repository.GetCoordinateSystemRepositoryRecord("Solrenex_RebelS6_060_CS", 2, 10, out var record);

            Assert.Equal(46, record.Attributes.Length);
            var first = Assert.IsType<CIPAttributeUDINT>(record.Attributes[0]);
            Assert.Equal(0x0002, first.Id);
            Assert.Equal(7u, first.Value);
            Assert.Equal(0x005E, record.Attributes[45].Id);
        }

        [Fact]
        public void GetAvailableApplicationCatalogNumberVersions_ListsVersionsOfOneJoint()
        {
            repository.GetAvailableApplicationCatalogNumberVersions("Solrenex_NJ60_220_J4", out int[] versions);

            Assert.Equal(new[] { 2 }, versions);
        }

        [Fact]
        public void GetOtherApplicationCatalogNumbers_ListsTheRestOfTheRobot()
        {
            repository.GetOtherApplicationCatalogNumbers("Solrenex_RebelS6_075_J1", out string[] others);

            Assert.Equal(new[] { "Solrenex_RebelS6_075_J2", "Solrenex_RebelS6_075_J3" }, others);
        }

        // An unknown robot, an unknown joint of a known robot, and a known joint on another module.
        [Fact]
        public void Lookups_OfUnknownCatalogNumbers_ThrowTheirNotFoundExceptions()
        {
            IRepositoryRecord record;
            Assert.Throws<ApplicationCatalogNumberBaseNotFoundException>(() => repository.GetAxisRepositoryRecord("Solrenex_Nowhere_J1", 1, 13, "2198-D020-ERS3", out record));
            Assert.Throws<ApplicationCatalogNumberNotFoundException>(() => repository.GetAxisRepositoryRecord("Solrenex_Racer7_140_J9", 1, 13, "2198-D020-ERS3", out record));
            Assert.Throws<ApplicationCatalogNumberNotSupportedByModuleException>(() => repository.GetAxisRepositoryRecord("Solrenex_Racer7_140_J1", 1, 13, "2198-D006-ERS3", out record));
        }
    }
}
