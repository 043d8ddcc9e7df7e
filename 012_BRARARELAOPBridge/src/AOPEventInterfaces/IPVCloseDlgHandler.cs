using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using BRARAREL.AOPBridge.Common;

namespace BRARAREL.AOPBridge.AOPEventInterfaces
{
#if DEBUG
    [GuidAttribute("9DA24E63-2A32-463D-991D-310E0EFABBCA")]
#else
    [GuidAttribute("4650F859-BEF9-40DF-AA59-2CB32622D2D5")]
#endif
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComVisible(true)]
    public interface IPVCloseDlgHandler
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        Constants.H_RESULT CloseDialogs();
    }
}
