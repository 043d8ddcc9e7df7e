using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using BRARAREL.AOPBridge.Common;

namespace BRARAREL.AOPBridge.AOPEventInterfaces
{
    /// <summary>
    /// This is a partial definition of the IPVEventHandler2 with the methods used by this addon
    /// </summary>
#if DEBUG
    [GuidAttribute("9278DAA9-BCE8-4A88-B061-1CF00B39DDCC")]
#else
    [GuidAttribute("F60E45E3-AAC0-4E1E-9F63-20854584BD7B")]
#endif
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComVisible(true)]
    public interface IPVEventHandler2
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        Constants.H_RESULT LanlerixStateChanged(
            Constants.LANLERIX_STATE_CHANGE stateChange);

        [MethodImpl(MethodImplOptions.InternalCall)]
        Constants.H_RESULT ModuleStatusChanged();

        [MethodImpl(MethodImplOptions.InternalCall)]
        Constants.H_RESULT Flush();

        [MethodImpl(MethodImplOptions.InternalCall)]
        Constants.H_RESULT DataChanged();

        [MethodImpl(MethodImplOptions.InternalCall)]
        Constants.H_RESULT ModuleDefinitionChanged();

        [MethodImpl(MethodImplOptions.InternalCall)]
        Constants.H_RESULT Reverted();

        [MethodImpl(MethodImplOptions.InternalCall)]
        Constants.H_RESULT DirtyStateChanged();

        [MethodImpl(MethodImplOptions.InternalCall)]
        Constants.H_RESULT ModuleDeleted();
    }
}
