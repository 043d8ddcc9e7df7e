/*
 * Wraps a COM value collection that persists itself through IPersistStream over an IStream.
 * GetSizeMax reports an upper bound in bytes for sizing a stream, Save writes the collection, Load
 * reads it back, and GetClassID names the class that can recreate it.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
namespace RSProj
{
	[ComImport]
	[TypeLibType((System.Int16)(2))]
	[Guid("0B804340-F213-11D0-AD73-00C04FD915B9")]
	[ClassInterface(ClassInterfaceType.None)]
	public class RSValueCollectionClass : RSValueCollection, IPersistStream {
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern  void GetClassID(out Guid pClassID);
		
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern  void IsDirty();
		
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern  void Load([In] [MarshalAs(UnmanagedType.Interface)] IStream pstm);
		
		/// <summary>
		/// A nonzero fClearDirty asks the object to reset its dirty state once the write succeeds.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern  void Save([In] [MarshalAs(UnmanagedType.Interface)] IStream pstm, [In] System.Int32 fClearDirty);
		
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern  void GetSizeMax(out _ULARGE_INTEGER pcbSize);
	}
}
