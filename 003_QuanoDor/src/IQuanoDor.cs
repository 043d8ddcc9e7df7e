using System;
using System.Runtime.InteropServices;

namespace QuanoDor
{
    // First version of the catalog root interface: the version is set with SetLanlerixVersion;
    // IQuanoDor_1 replaced it with PutLanlerixArchitectureAndVersion.
    [ComVisible(true), Guid("1C3F6A52-7B0E-4D8A-9E21-5F4B8C0D7A13"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IQuanoDor : IDisposable
    {
        [DispId(1)]
        void Initialize(int localeID, string options);

        [DispId(2)]
        void SetLanlerixVersion(int majorLanlerixVersion, int minorLanlerixVersion);

        [DispId(3)]
        IRADeviceCatalog2 AcquireDeviceCatalogIface();

        [DispId(4)]
        IRADeviceCatalog2 FilterDevices(string[] portTypes, string[] inclusiveFilters, string[] exclusiveFilters, bool showHidden);

        [DispId(5)]
        IRADeviceCatalog2 QueryDevices(string query);

        [DispId(6)]
        IRACIPIdentity2 AcquireCIPIdentityIface();

        [DispId(7)]
        bool DatabaseOutOfSync();

        [DispId(8)]
        bool RefreshDatabaseIfNeeded();

        [DispId(9)]
        long GetDatabaseGeneratedTime();

        [DispId(10)]
        bool TestEDSModulesOnly { get; set; }

        [DispId(11)]
        bool TestMultiPortsEDSModules { get; set; }

        [DispId(12)]
        bool TestAllModules { get; set; }

        [DispId(13)]
        long DatabaseTime { get; }
    }
}
