using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using BRARAREL.AOPBridge.Common;

namespace BRARAREL.AOPBridge.AOPEventInterfaces
{
#if DEBUG
    [GuidAttribute("1FE95360-589B-42AE-BB84-8BCB5B6F2F94")]
#else
    [GuidAttribute("4CC79F14-5402-4425-85B7-D3B2A8616464")]
#endif
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComVisible(true)]
    public interface IPVLanlerixProperties
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        Constants.H_RESULT GetLanlerixMode(out Constants.LANLERIX_MODE mode);

        [MethodImpl(MethodImplOptions.InternalCall)]
        Constants.H_RESULT GetRedundancyState(out Constants.REDUNDANCY_STATE state);
    }
}
