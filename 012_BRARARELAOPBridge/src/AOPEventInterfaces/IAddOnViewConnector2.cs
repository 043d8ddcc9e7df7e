using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using BRARAREL.AOPBridge.Common;

namespace BRARAREL.AOPBridge.AOPEventInterfaces
{
    /// <summary>
    /// This is a partial definition of the IAddOnViewConnector2 with the methods used by this addon
    /// </summary>
#if DEBUG
    [GuidAttribute("38290033-9C1B-40B0-8182-3E3FD390AA9E")]
#else
    [GuidAttribute("B62B9B15-58BE-48B1-B676-2A13C5451FF9")]
#endif
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComVisible(true)]
    interface IAddOnViewConnector2
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        Constants.H_RESULT GetIsDirty(
            out bool isDirty);

        [MethodImpl(MethodImplOptions.InternalCall)]
        Constants.H_RESULT Save(
            bool promptSave);

        [SuppressMessage("Sonar code smell", "S3881: \"IDisposable\" should be implemented correctly", Justification = "Require interface calls are driven by host, not implemented here."), //NOSONAR
         SuppressMessage("Sonar Code Smell", "S2953:Methods named \"Dispose\" should confirm to the \"IDisposable.Dispose\" pattern", //NOSONAR
             Justification = "Require interface calls are driven by host, not implemented here.")]
        [MethodImpl(MethodImplOptions.InternalCall)]
        Constants.H_RESULT Close();

        [MethodImpl(MethodImplOptions.InternalCall)]
        Constants.H_RESULT AboutHelp();

        [MethodImpl(MethodImplOptions.InternalCall)]
        Constants.H_RESULT GetProfileTitle(
            out string title);

        [MethodImpl(MethodImplOptions.InternalCall)]
        Constants.H_RESULT GetIsProjectDocumentationDirty(
            out bool isDirty);

    }

}
