/*
 * Declares COM interop layouts where a 32-bit hint shares its storage with a length and pointer
 * pair.
 */
using System;
using System.Runtime.InteropServices;

namespace RSProj
{
	[StructLayout(LayoutKind.Explicit, Pack = 4)]
	public struct __MIDL___MIDL_itf_RSProj_0160_0001
	{
		[FieldOffset(0)]
		public __MIDL___MIDL_itf_RSProj_0160_0002 __MIDL_0011;

		/// <summary>
		/// Overlaps length, so writing hint also overwrites the pair's length.
		/// </summary>
		[FieldOffset(0)]
		public uint hint;
	}

	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	[ComConversionLoss]
	public struct __MIDL___MIDL_itf_RSProj_0160_0002
	{
		public uint length;

		[ComConversionLoss]
		public IntPtr data;
	}
}
