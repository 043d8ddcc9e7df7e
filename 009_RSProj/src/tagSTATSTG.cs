/*
 * Mirrors the COM STATSTG layout with Pack=8: a 64-bit cbSize, three _FILETIME stamps, and
 * pwcsName marshaled as UTF-16 text.
 */
using System;
using System.Runtime.InteropServices;
namespace RSProj
{
	[StructLayout(LayoutKind.Sequential, Pack=8)]
	public struct tagSTATSTG {
		[MarshalAs(UnmanagedType.LPWStr)]
		public System.String pwcsName;
		public System.UInt32 type;
		public _ULARGE_INTEGER cbSize;
		public _FILETIME mtime;
		public _FILETIME ctime;
		public _FILETIME atime;
		public System.UInt32 grfMode;
		public System.UInt32 grfLocksSupported;
		public Guid clsID;
		public System.UInt32 grfStateBits;
		public System.UInt32 reserved;
	}
}
