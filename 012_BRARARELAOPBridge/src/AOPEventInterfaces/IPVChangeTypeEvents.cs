using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using BRARAREL.AOPBridge.Common;

namespace BRARAREL.AOPBridge.AOPEventInterfaces
{
#if DEBUG
    [GuidAttribute("E8EEE616-80E4-40B8-BA4D-A10921556FF1")] //NOSONAR
#else
    [GuidAttribute("2CA84689-58CF-4901-88BE-5DFD7F23066F")] //NOSONAR
#endif
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComVisible(true)]
    public interface IPVChangeTypeEvents 
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        Constants.H_RESULT ModuleTypeChanged();
    }
}
