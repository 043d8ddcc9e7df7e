/*
 * Holds the three test switches behind IRATestSetup. DatabaseInstance creates one per catalog and
 * hands it to the data adapters, which read the flags on every insert.
 */
namespace CatalogDatabase
{
    /// <summary>
    /// The test setup switches of the catalog database.
    /// </summary>
    internal sealed class RATestSetup : IRATestSetup
    {
        public bool TestEDSModulesOnly { get; set; }

        public bool TestMultiPortsEDSModules { get; set; }

        public bool TestAllModules { get; set; }
    }
}
