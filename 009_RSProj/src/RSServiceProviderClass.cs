/*
 * Wraps the COM service host. AddClient registers a client and returns a numeric id through its
 * out parameter, and RemoveClient takes that id back. StartService registers a service's
 * IRSServiceControl under a GUID and StopService removes it by the same GUID. BindToService looks
 * up a service by GUID for a client and returns its object as IUnknown.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace RSProj
{
	[ComImport]
	[Guid("DAA085E0-F341-11CE-B4B5-C46F03C10000")]
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType((System.Int16)(2))]
	public class RSServiceProviderClass : IRSServiceProvider, RSServiceProvider, IRSServiceSite {
		/// <summary>
		/// The credentials struct goes by reference, so its LPWStr fields are marshaled to native
		/// strings only for the duration of the call.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern  void AddClient([In] ref _RSCLIENT_CREDENTIALS pCredentials, out System.UInt32 pdwClientID);
		
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern  void RemoveClient([In] System.UInt32 clientid);
		
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern  void EnumServices([Out] [MarshalAs(UnmanagedType.Interface)] out IEnumGUID ppenum);
		
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern  void BindToService([In] ref Guid service, [In] System.UInt32 clientid, [In] ref _BYTE_BLOB initData, [Out, MarshalAs(UnmanagedType.IUnknown)] out Object ppService);
		
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern  void StartService([In] ref Guid service, [In] [MarshalAs(UnmanagedType.Interface)] IRSServiceControl pService);
		
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern  void StopService([In] ref Guid service);
		
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern  void GetUserName([In] System.UInt32 clientid, out System.UInt16 name, [In] System.UInt32 length);
		
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern  void GetComputerName([In] System.UInt32 clientid, out System.UInt16 computer, [In] System.UInt32 length);
		
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern  void LogEvent([In] [MarshalAs(UnmanagedType.LPWStr)] String @string);
	}
}
