using System;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Xml;
using CatalogDatabase;
using QuanoDor;
using Xunit;

namespace BRARAREL.Tests.Part003
{
    // The device catalog built from the device library in Data/: EDS-like files AL-ENT (1/12/40 rev 2.1),
    // AL-SI8 (safety), BD-22 (vendor 283) and BD-IO (no add-on profile support), and the module types
    // AL-IB16 (versions 20..) and AL-OB16 (hidden, versions ..24). The catalog is one shared instance,
    // so every test builds and disposes its own root object, one test at a time.
    public class CatalogTests : IDisposable
    {
        private static readonly string Library = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Part003", "Data");
        private readonly JalteRioClass m_Root;
        private readonly IQuanoDor_2 m_Catalog;

        public CatalogTests()
        {
            Environment.SetEnvironmentVariable("HOST_DEVICE_LIBRARY", Library);
            m_Root = new JalteRioClass();
            m_Catalog = m_Root;
            m_Catalog.Initialize(1033, "");
        }

        public void Dispose()
        {
            m_Root.Dispose();
        }

        private static string[] Numbers(IRADeviceCatalog2_7 catalog)
        {
            return Enumerable.Range(0, (int)catalog.Count).Select(i => catalog.GetDeviceByIndex(i).CatalogNumber).OrderBy(n => n).ToArray();
        }

        private IRADeviceCatalog2_7 Filter(string[] portTypes, string[] inclusive, string[] exclusive, bool showHidden)
        {
            return (IRADeviceCatalog2_7)m_Catalog.FilterDevices(portTypes, inclusive, exclusive, showHidden);
        }

        private static int NotFound(Action lookup)
        {
            return Assert.Throws<CatalogDatabaseException>(lookup).HResult;
        }

        [Fact]
        public void AcquireDeviceCatalog_ListsTheLibraryDevicesWithAddOnSupport()
        {
            IRADeviceCatalog2_7 catalog = (IRADeviceCatalog2_7)m_Catalog.AcquireDeviceCatalogIface();

            Assert.Equal(new[] { "AL-ENT", "AL-IB16", "AL-OB16", "AL-SI8", "BD-22" }, Numbers(catalog));
            Assert.Equal((int)CatalogDatabaseHRESULT.E_INVALIDARG, NotFound(() => catalog.GetDeviceByIndex((int)catalog.Count)));
        }

        [Fact]
        public void QueryDevices_SelectsByXPath()
        {
            IRADeviceCatalog2_7 catalog = (IRADeviceCatalog2_7)m_Catalog.QueryDevices("//RADevice[Identity/CIPKey/VendorID='283']");

            Assert.Equal(new[] { "BD-22" }, Numbers(catalog));
        }

        [Fact]
        public void FilterDevices_ByPortTypeCategoryAndHidden()
        {
            Assert.Equal(new[] { "AL-ENT", "AL-SI8", "BD-22" }, Numbers(Filter(new[] { "Ethernet" }, null, null, false)));
            Assert.Equal(new[] { "AL-SI8" }, Numbers(Filter(null, new[] { "Safety" }, null, false)));
            Assert.Equal(new[] { "AL-ENT", "AL-IB16", "BD-22" }, Numbers(Filter(null, null, new[] { "Safety" }, false)));
            Assert.Equal(new[] { "AL-IB16", "AL-OB16" }, Numbers(Filter(new[] { "ICP" }, null, null, true)));
        }

        [Fact]
        public void Version_FiltersModuleTypesByLanlerixRange()
        {
            m_Catalog.PutLanlerixArchitectureAndVersion(csArchitectureIDCls.PriorICE2, 19);
            Assert.Equal(new[] { "AL-ENT", "AL-OB16", "AL-SI8", "BD-22" }, Numbers((IRADeviceCatalog2_7)m_Catalog.AcquireDeviceCatalogIface()));

            m_Catalog.PutLanlerixArchitectureAndVersion(csArchitectureIDCls.PriorICE2, 25);
            Assert.Equal(new[] { "AL-ENT", "AL-IB16", "AL-SI8", "BD-22" }, Numbers((IRADeviceCatalog2_7)m_Catalog.AcquireDeviceCatalogIface()));

            // ICE2 takes no module type whose Lanlerix maximum is 24 or lower.
            m_Catalog.PutLanlerixArchitectureAndVersion(csArchitectureIDCls.ICE2, 20);
            Assert.Equal(new[] { "AL-ENT", "AL-IB16", "AL-SI8", "BD-22" }, Numbers((IRADeviceCatalog2_7)m_Catalog.AcquireDeviceCatalogIface()));
        }

        [Fact]
        public void GetDeviceByCIPKey_ReturnsTheDeviceAtTheRequestedRevision()
        {
            IRADeviceCatalog2_7 catalog = (IRADeviceCatalog2_7)m_Catalog.AcquireDeviceCatalogIface();

            IRADevice2_9 device = catalog.GetDeviceByCIPKey(1, 12, 40, 2, 1, true);

            Assert.Equal("AL-ENT", device.CatalogNumber);
            Assert.Equal(2, device.MajorRevision);
            Assert.Equal("Ethernet Adapter", device.ProductName);
            Assert.Equal((int)CatalogDatabaseHRESULT.E_DEVICE_NOT_FOUND, NotFound(() => catalog.GetDeviceByCIPKey(1, 12, 41, 2, 1, true)));
        }

        [Fact]
        public void GetDeviceByNumber_FindsTheListedDevice()
        {
            IRADeviceCatalog2_7 catalog = (IRADeviceCatalog2_7)m_Catalog.AcquireDeviceCatalogIface();

            IRADevice2_9 device = catalog.GetDeviceByNumber("BD-22", 0, 0);

            Assert.Equal(283, device.VendorID);
            Assert.Equal("Birch Devices", device.VendorName);
            Assert.Equal((int)CatalogDatabaseHRESULT.E_DEVICE_NOT_FOUND, NotFound(() => catalog.GetDeviceByNumber("BD-99", 0, 0)));
        }

        [Fact]
        public void IsDeviceRegistered_TellsCatalogFromOtherRegistrations()
        {
            IRADeviceCatalog2_7 catalog = (IRADeviceCatalog2_7)m_Catalog.AcquireDeviceCatalogIface();

            Assert.Equal(csDeviceRegisterStatus2.Registered, catalog.IsDeviceRegistered(1, 12, 40, 2, 1));
            Assert.Equal(csDeviceRegisterStatus2.Registered_Not_For_EDS_AOP, catalog.IsDeviceRegistered(283, 7, 9, 1, 1));
            Assert.Equal(csDeviceRegisterStatus2.Not_Registered, catalog.IsDeviceRegistered(283, 7, 10, 1, 1));
        }

        [Fact]
        public void GetIconFileName_UsesTheDeviceIconOrTheUnregisteredIcon()
        {
            IRADeviceCatalog2_7 catalog = (IRADeviceCatalog2_7)m_Catalog.AcquireDeviceCatalogIface();

            Assert.Equal(Library + "\\al_ent.ico", catalog.GetIconFileName(1, 12, 40, 2, 1, true));
            Assert.EndsWith("\\unknown.ico", catalog.GetIconFileName(1, 12, 41, 2, 1, true));
        }

        [Fact]
        public void ExportDevicesAsXML_WritesEveryDeviceWithItsCreatableState()
        {
            XmlDocument export = new XmlDocument();
            export.LoadXml(((IRADeviceCatalog2_7)m_Catalog.QueryDevices("//RADevice[@Hidden='false']")).ExportDevicesAsXML(false));

            Assert.Equal(4, export.SelectNodes("/RADeviceCatalog/RADevice").Count);
            Assert.Equal("True", export.SelectSingleNode("//RADevice[Identity/CatalogNumber='AL-IB16']/NonCreatable").InnerText);
            Assert.Equal("False", export.SelectSingleNode("//RADevice[Identity/CatalogNumber='BD-22']/NonCreatable").InnerText);
        }

        [Fact]
        public void Device_PortsAndCapabilitiesComeFromTheEds()
        {
            IRADeviceCatalog2_7 catalog = (IRADeviceCatalog2_7)m_Catalog.AcquireDeviceCatalogIface();
            IRADevice2_9 adapter = catalog.GetDeviceByNumber("AL-ENT", 0, 0);

            IRAPortProp2 port = adapter.GetPorts().GetPortByIndex(0);

            Assert.Equal(2, port.PortNumber);
            Assert.Equal("Ethernet", port.PortType);
            Assert.Equal("Port A", port.PortLabel);
            Assert.False(adapter.CanProduceFromTag());
            Assert.True(catalog.GetDeviceByNumber("BD-22", 0, 0).CanProduceFromTag());
        }

        [Fact]
        public void Catalog_StaysWhenAnotherRootIsDroppedWithoutDispose()
        {
            DropARootWithoutDispose();
            GC.Collect();
            GC.WaitForPendingFinalizers();

            Assert.Equal(new[] { "AL-ENT", "AL-IB16", "AL-OB16", "AL-SI8", "BD-22" }, Numbers((IRADeviceCatalog2_7)m_Catalog.AcquireDeviceCatalogIface()));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void DropARootWithoutDispose()
        {
            new JalteRioClass();
        }

        [Fact]
        public void ModuleTypeWithAnAmpersandInItsDescription_IsListed()
        {
            string library = Path.Combine(Path.GetTempPath(), "Part003-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(library);
            foreach (string file in Directory.GetFiles(Library))
                File.Copy(file, Path.Combine(library, Path.GetFileName(file)));
            string moduleDirectory = Path.Combine(library, "ModuleDirectory.xml");
            File.WriteAllText(moduleDirectory, File.ReadAllText(moduleDirectory).Replace("16 point 24V DC input<", "16 point 24V DC input &amp; diagnostics<"));
            m_Root.Dispose();
            Environment.SetEnvironmentVariable("HOST_DEVICE_LIBRARY", library);
            try
            {
                using (JalteRioClass root = new JalteRioClass())
                {
                    IQuanoDor_2 catalogRoot = root;
                    catalogRoot.Initialize(1033, "");

                    Assert.Equal(new[] { "AL-ENT", "AL-IB16", "AL-OB16", "AL-SI8", "BD-22" }, Numbers((IRADeviceCatalog2_7)catalogRoot.AcquireDeviceCatalogIface()));
                }
            }
            finally
            {
                Directory.Delete(library, true);
            }
        }

        [Fact]
        public void CIPIdentity_NamesVendorsAndProductTypes()
        {
            IRACIPIdentity2_1 identity = m_Catalog.AcquireCIPIdentityIface();
            string name;

            Assert.Equal(0u, identity.GetCIPVendorString(283, out name));
            Assert.Equal("Birch Devices", name);
            Assert.Equal((uint)CatalogDatabaseHRESULT.S_UNKNOWN_VENDOR_NAME, identity.GetCIPVendorString(999, out name));
            Assert.Equal("Unknown", name);
            Assert.Equal("Safety Discrete I/O Device", identity.GetProductTypeString(1, 35));
        }
    }
}
