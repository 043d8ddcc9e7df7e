using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using BRARAREL.AOPBridge.Common;

namespace BRARAREL.AOPBridge.AOPEventInterfaces
{
    /// <summary>
    /// This is a partial definition of the IPVParent with the methods used by this addon
    /// </summary>
#if DEBUG
    [GuidAttribute("4E4BBC73-A87C-46B6-9407-BB7A19F00401")]
#else
    [GuidAttribute("85856C40-7333-4D76-89CD-530E323014F6")]
#endif
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComVisible(true)]
    public interface IPVParent
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        Constants.H_RESULT ChangeModuleDefinition();

        [MethodImpl(MethodImplOptions.InternalCall)]
        Constants.H_RESULT SetProfileDirty();

        [MethodImpl(MethodImplOptions.InternalCall)]
        Constants.H_RESULT ErrorDlg(
            [In, MarshalAs(UnmanagedType.LPTStr)] //NOSONAR
            string text,
            [In, MarshalAs(UnmanagedType.LPTStr)] //NOSONAR
            string helpFile,
            uint helpID);

        [MethodImpl(MethodImplOptions.InternalCall)]
        Constants.H_RESULT GetProfileDirtyState(
            [Out, MarshalAs(UnmanagedType.VariantBool)] //NOSONAR
            out bool dirtyState,
            [Out, MarshalAs(UnmanagedType.U4)] //NOSONAR
            out Constants.DIRTY_STATE_HINT hint);

        [MethodImpl(MethodImplOptions.InternalCall)]
        int MessageDlg(IntPtr parentWnd,
            [In, MarshalAs(UnmanagedType.LPTStr)] //NOSONAR
            string text,
            uint style,
            uint helpID,
            [In, MarshalAs(UnmanagedType.LPTStr)] //NOSONAR
            string helpFile);

        [MethodImpl(MethodImplOptions.InternalCall)]
        Constants.H_RESULT GetPVExtension(
            Guid clsid,
            out object iUnkExtension);
    }
}
