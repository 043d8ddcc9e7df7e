/*
 * Runtime-created COM class: both extern methods have no managed body, so each call is forwarded
 * to the COM object identified by the Guid.
 */
namespace RSTop;

using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
[Guid("0001000C-0027-0000-BC3A-00AA000CBE35")]
public class RSTopControlNetPortClass : ITopologyPort, RSTopControlNetPort
{
    [DispId(16), MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern uint IsConnected();

    /// <summary>
    /// The RSPortSet argument is marshaled in only.
    /// </summary>
    [DispId(17), MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern bool IsA([In, ComAliasName("RSTop.RSPortSet")] RSPortSet value);
}
