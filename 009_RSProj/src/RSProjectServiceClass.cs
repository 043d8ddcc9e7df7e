/*
 * Wraps a COM service object through the IRSServiceControl members. Loading receives an
 * IRSServiceSite, an interface RSServiceProviderClass also implements. BindTo returns an IUnknown
 * for a client id and an init blob, and Shutdown stops the service.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace RSProj
{
	[ComImport]
	[Guid("10C870FE-51F3-11D0-AD4B-00C04FD915B9")]
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType((System.Int16)(2))]
	public class RSProjectServiceClass : IRSServiceControl, RSProjectService {
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern  void Loading([In] [MarshalAs(UnmanagedType.Interface)] IRSServiceSite pServer);
		
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern  void BindTo([In] System.UInt32 clientid, [In] ref _BYTE_BLOB initData, [Out, MarshalAs(UnmanagedType.IUnknown)] out Object pUnkown);
		
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern  void Shutdown();
	}
}
