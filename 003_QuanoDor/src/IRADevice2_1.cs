/*
 * Extends IRADevice2 with two members. COM interop exposes only the members declared here, so
 * these two carry their own dispatch IDs starting at 1.
 */
using System;
using System.Runtime.InteropServices;

namespace QuanoDor
{
    [ComVisible(true), Guid("EC709506-E768-4315-B83C-61C6DDA22468"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IRADevice2_1 : IRADevice2
    {
        [DispId(1)]
        bool IsDuplicateExternalIDSupported();

        [DispId(2)]
        void GetAllDevicesWithSameExternalID(CipProductInstanceId adapterKey, out CipProductInstanceId[] cipProductInstanceIdArray);
    }
}
