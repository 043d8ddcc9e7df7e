/*
 * Declares a second dual COM contract that keeps IQuanoDor_1's members and dispatch IDs 1 to 13
 * but returns IRADeviceCatalog2_2 from its catalog methods, and adds DispId 14. Because it has its
 * own Guid, COM clients bind to it separately from IQuanoDor_1.
 */
using System;
using System.Runtime.InteropServices;

namespace QuanoDor
{
    [ComVisible(true), Guid("82A5D989-0CAE-41F9-8393-9176405F2189"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IQuanoDor_2 : IDisposable
    {
        [DispId(1)]
        void Initialize(int localeID, string options);

        [DispId(2)]
        void PutLanlerixArchitectureAndVersion(csArchitectureIDCls architectureID, int majorLanlerixVersion);

        [DispId(3)]
        IRADeviceCatalog2_2 AcquireDeviceCatalogIface();

        [DispId(4)]
        IRADeviceCatalog2_2 FilterDevices(string[] portTypes, string[] inclusiveFilters, string[] exclusiveFilters, bool showHidden);

        [DispId(5)]
        IRADeviceCatalog2_2 QueryDevices(string query);

        // DispId 6: Now returns IRACIPIdentity2_1
        [DispId(6)]
        IRACIPIdentity2_1 AcquireCIPIdentityIface();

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

        /// <summary>
        /// Declared as a dispatch member of its own because COM interop exposes only an interface's
        /// declared members, so a COM caller cannot reach the inherited IDisposable.Dispose through
        /// this interface.
        /// </summary>
        [DispId(14)]
        void DisposeJalteRio();
    }
}
