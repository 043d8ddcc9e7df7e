/*
 * Exposes a COM class to managed code. Each extern method has no managed body: the runtime
 * forwards the call to the COM object registered under the class GUID and marshals arguments as
 * the attributes say. The DispId-tagged members are also reachable through late-bound IDispatch
 * calls; the others go through the vtable of the interface that declares them. The open calls hand
 * back interface references, while the two Release methods take info structs by reference.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace RSProj
{
	[ComImport]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("C92DFEA6-1D29-11D0-AD3F-00C04FD915B9")]
	[TypeLibType((System.Int16)(2))]
	public class RSProjectGlobalClass : DRSProjectGlobal, RSProjectGlobal, IRSProjectGlobal, IHarmonyServices {
		/// <summary>
		/// The returned interface pointer is wrapped in a runtime-callable wrapper, and the flags
		/// enum crosses as a plain integer.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(unchecked((int)0x60030000))]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern  RSProject OpenDefaultProject([In] [ComAliasName("RSProj.RSOpenConstants")] RSOpenConstants flags);
		
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(unchecked((int)0x60030001))]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern  RSProject OpenProject([In] [MarshalAs(UnmanagedType.BStr)] String projectName, [In] [ComAliasName("RSProj.RSOpenConstants")] RSOpenConstants flags);
		
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(unchecked((int)0x60030002))]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern  String GetDefaultProjectName([In] System.Int32 automatic);
		
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(unchecked((int)0x60030003))]
		public virtual extern  void SetDefaultProjectName([In] [MarshalAs(UnmanagedType.BStr)] String projecName);
		
		/// <summary>
		/// The project name goes as a pointer to null-terminated UTF-16 text. The object for the
		/// requested iid comes back as a raw IntPtr that the runtime does not wrap, so under COM
		/// rules the caller owns that reference and must release it, for example with
		/// Marshal.Release.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern  void OpenProject([In] [MarshalAs(UnmanagedType.LPWStr)] String pwszProjectName, [In] System.UInt32 flags, [In, ComAliasName("RSProj.wireHWND")] ref _RemotableHandle hAppWnd, [In] [MarshalAs(UnmanagedType.IUnknown)] Object pApp, [In] ref Guid iid, out IntPtr ppProject);
		
		/// <summary>
		/// In/Out makes the marshaler copy the struct to native code and then copy any native
		/// changes back into the caller's variable.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern  void ReleaseProjectInfo([In, Out, ComAliasName("RSProj.RSPROJECTINFO")] ref RSPROJECTINFO pInfo);
		
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern  void ReleaseObjectInfo([In, Out, ComAliasName("RSProj.RSOBJECTINFO")] ref RSOBJECTINFO pInfo);
		
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		public virtual extern  Object OpenDefault();
		
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		public virtual extern  Object OpenRoot();
	}
}
