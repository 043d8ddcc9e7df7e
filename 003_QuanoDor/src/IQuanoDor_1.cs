/*
 * Declares a dual COM contract, reachable both through its vtable and by dispatch ID, for an
 * object that takes a locale ID and an options string, hands out device catalog and CIP identity
 * interfaces, and reports on or refreshes a database. Its Guid and dispatch IDs 1 to 13 fix the
 * identity that early-bound and late-bound COM clients depend on.
 */
using System;
using System.Runtime.InteropServices;

namespace QuanoDor
{
    [ComVisible(true), Guid("82E16F20-F897-41C4-BE1F-165DC478828B"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IQuanoDor_1 : IDisposable
    {
        [DispId(1)]
        void Initialize(int localeID, string options);

        [DispId(2)]
        void PutLanlerixArchitectureAndVersion(csArchitectureIDCls architectureID, int majorLanlerixVersion);

        [DispId(3)]
        IRADeviceCatalog2_1 AcquireDeviceCatalogIface();

        /// <summary>
        /// Results come back as a catalog interface rather than an array, so callers read them
        /// through IRADeviceCatalog2_1.
        /// </summary>
        [DispId(4)]
        IRADeviceCatalog2_1 FilterDevices(string[] portTypes, string[] inclusiveFilters, string[] exclusiveFilters, bool showHidden);

        [DispId(5)]
        IRADeviceCatalog2_1 QueryDevices(string query);

        [DispId(6)]
        IRACIPIdentity2 AcquireCIPIdentityIface();

        [DispId(7)]
        bool DatabaseOutOfSync();

        [DispId(8)]
        bool RefreshDatabaseIfNeeded();

        /// <summary>
        /// Returned as a 64-bit long, as is the read-only DatabaseTime property.
        /// </summary>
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
