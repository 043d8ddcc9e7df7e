/*
 * Declares a COM interface through which properties are read and written as VARIANTs, either by
 * numeric id or by wide-string name. Properties can also be enumerated or looked up to get their
 * descriptions. Failing HRESULTs surface in .NET as exceptions, because the interface methods
 * return void.
 */
using System;

using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

using RSProj;

namespace RSProj
{
	[ComImport, Guid("0C6B93E0-01F0-11D0-9501-444553540000"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IRSPropertySet
	{
		/// <summary>
		/// The method order must match the native vtable exactly, because the interface derives
		/// only from IUnknown. The ref object is marshaled both ways as a VARIANT.
		/// </summary>
		void Get(
			[In]	uint id,
			[MarshalAs(UnmanagedType.Struct)] 
			ref	object	pvProp); 

		void Put(
			[In]	uint id,
			[In, MarshalAs(UnmanagedType.Struct)] 
			object	vProp); 

        void GetByName(
			[In, MarshalAs(UnmanagedType.LPWStr)] 
			string	name,
			[MarshalAs(UnmanagedType.Struct)] 
			ref object	pvProp); 

		void PutByName(
			[In, MarshalAs(UnmanagedType.LPWStr)] 
			string	name,
			[In, MarshalAs(UnmanagedType.Struct)] 
			object	pvProp); 

		void GetPropertyList(
			[Out, MarshalAs(UnmanagedType.Interface)] 
			out IEnumRSPROPERTYINFO	ppenum); 

		/// <summary>
		/// Takes both an id and a name, and fills the caller-supplied info struct in place.
		/// </summary>
		void LookupProperty(
			[In]	uint	id,
			[In, MarshalAs(UnmanagedType.LPWStr)] 
			string		name,
			ref tagRSPROPERTYINFO	pInfo); 
	}
}
