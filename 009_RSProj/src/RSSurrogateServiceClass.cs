/*
 * Wraps a second COM class with the same three IRSServiceControl members as RSProjectServiceClass,
 * differing only in its class GUID, so a host can drive both the same way.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace RSProj
{
	[ComImport]
	[Guid("DFC770F0-3912-11D2-903D-00C04FA363C1")]
	[TypeLibType((System.Int16)(2))]
	[ClassInterface(ClassInterfaceType.None)]
	public class RSSurrogateServiceClass : IRSServiceControl, RSSurrogateService {
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern  void Loading([In] [MarshalAs(UnmanagedType.Interface)] IRSServiceSite pServer);
		
		/// <summary>
		/// initData goes by reference, and its abData field is a bare address that the caller must
		/// keep valid for the call.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern  void BindTo([In] System.UInt32 clientid, [In] ref _BYTE_BLOB initData, [Out, MarshalAs(UnmanagedType.IUnknown)] out Object pUnkown);
		
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern  void Shutdown();
	}
}
