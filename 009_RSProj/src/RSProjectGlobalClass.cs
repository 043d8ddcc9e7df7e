/*
 * Declares the structs, unions and enums that the RSProj COM methods take and return, each laid
 * out to match native memory. Sequential layout with an explicit Pack fixes field offsets, and
 * Explicit layout with shared FieldOffset(0) models unions. The marshaler copies IntPtr fields as
 * bare addresses, while it converts LPWStr string fields to and from pointers to null-terminated
 * UTF-16 text.
 */
namespace RSProj{

using System;
using System.Runtime.InteropServices;


[StructLayout(LayoutKind.Sequential, Pack=8)]
public struct _ULARGE_INTEGER
{
	/// <summary>
	/// Serves as the 64-bit size type in RSValueCollectionClass.GetSizeMax and in
	/// tagSTATSTG.cbSize.
	/// </summary>
	public ulong QuadPart;
}

/// <summary>
/// Passed by ref to the low-level OpenProject as its window-handle argument; u is a four-byte
/// union.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack=4)]
public struct _RemotableHandle
{
	public int fContext;
	public __MIDL_IWinTypes_0009 u;
}

[StructLayout(LayoutKind.Sequential, Pack=4)]
[ComConversionLoss()]
public struct tagBIND_OPTS2
{
	/// <summary>
	/// Set cbStruct to the struct's own byte size, which Marshal.SizeOf&lt;tagBIND_OPTS2&gt;()
	/// gives. pServerInfo is copied as a bare address, so whatever it points to must stay valid for
	/// the call.
	/// </summary>
	public uint cbStruct;
	public uint grfFlags;
	public uint grfMode;
	public uint dwTickCountDeadline;
	public uint dwTrackFlags;
	public uint dwClassContext;
	public uint locale;
	[ComConversionLoss()]
	public IntPtr pServerInfo;
}

[StructLayout(LayoutKind.Sequential, Pack=4)]
public struct tagRSPROPERTYINFO
{
	public ushort vt;
	public uint id;
	public uint flags;
	/// <summary>
	/// name is an inline buffer of 64 ushort elements, not a pointer, so it adds 128 bytes to the
	/// native size. Allocate the managed array with 64 elements before marshaling the struct to
	/// native code.
	/// </summary>
	[MarshalAs(UnmanagedType.ByValArray, SizeConst=64, ArraySubType=(UnmanagedType)80)]
	public ushort[] name;
}

[StructLayout(LayoutKind.Sequential, Pack=8)]
public struct _LARGE_INTEGER
{
	public long QuadPart;
}

[StructLayout(LayoutKind.Sequential, Pack=4)]
public struct _FILETIME
{
	/// <summary>
	/// The two halves form one 64-bit count, ((ulong)dwHighDateTime &lt;&lt; 32) | dwLowDateTime,
	/// so high 1 and low 5 give 4294967301; DateTime.FromFileTimeUtc turns such a count into a
	/// date.
	/// </summary>
	public uint dwLowDateTime;
	public uint dwHighDateTime;
}

[StructLayout(LayoutKind.Sequential, Pack=4)]
public struct _RSPROJECTINFO
{
	public uint version;
	public uint flags;
	/// <summary>
	/// These string fields and userList are marshaled as pointers to null-terminated UTF-16 text,
	/// so a null string becomes a null pointer.
	/// </summary>
	[MarshalAs(UnmanagedType.LPWStr)]
	public string projectName;
	[MarshalAs(UnmanagedType.LPWStr)]
	public string fileName;
	[MarshalAs(UnmanagedType.LPWStr)]
	public string description;
	[MarshalAs(UnmanagedType.LPWStr)]
	public string creator;
	public _FILETIME createTime;
	public _FILETIME modifyTime;
	public _FILETIME accessTime;
	public uint numObjects;
	public uint userCount;
	[MarshalAs(UnmanagedType.LPWStr)]
	public string userList;
	public Guid projectID;
}

[StructLayout(LayoutKind.Sequential, Pack=4)]
public struct _RSOBJECTINFO
{
	public uint version;
	[MarshalAs(UnmanagedType.LPWStr)]
	public string name;
	[MarshalAs(UnmanagedType.LPWStr)]
	public string description;
	[MarshalAs(UnmanagedType.LPWStr)]
	public string creator;
	public Guid classId;
	public uint oid;
	public Guid objectId;
	public _FILETIME createTime;
	public _FILETIME modifyTime;
	public _FILETIME accessTime;
	public uint refCount;
	public uint references;
	public uint secure;
}

[StructLayout(LayoutKind.Sequential, Pack=4)]
public struct _RSOBJECTCLIENTINFO
{
	public uint version;
	[MarshalAs(UnmanagedType.LPWStr)]
	public string name;
	[MarshalAs(UnmanagedType.LPWStr)]
	public string description;
	public Guid classId;
	public uint secure;
	[MarshalAs(UnmanagedType.LPWStr)]
	public string creator;
	[MarshalAs(UnmanagedType.LPWStr)]
	public string password;
}

[StructLayout(LayoutKind.Sequential, Pack=4)]
public struct _RSEXTENSION_ACTIONINFO
{
	[MarshalAs(UnmanagedType.LPWStr)]
	public string menuString;
	[MarshalAs(UnmanagedType.LPWStr)]
	public string helpString;
	public uint flags;
}

[StructLayout(LayoutKind.Sequential, Pack=4)]
[ComConversionLoss()]
public struct _COAUTHIDENTITY
{
	/// <summary>
	/// User, Domain and password are bare addresses paired with their length fields. The marshaler
	/// copies only the address, so the caller allocates the text and keeps it alive for the call.
	/// </summary>
	[ComConversionLoss()]
	public IntPtr User;
	public uint UserLength;
	[ComConversionLoss()]
	public IntPtr Domain;
	public uint DomainLength;
	[ComConversionLoss()]
	public IntPtr password;
	public uint PasswordLength;
	public uint flags;
}

[StructLayout(LayoutKind.Sequential, Pack=4)]
[ComConversionLoss()]
public struct _COAUTHINFO
{
	public uint dwAuthnSvc;
	public uint dwAuthzSvc;
	[MarshalAs(UnmanagedType.LPWStr)]
	public string pwszServerPrincName;
	public uint dwAuthnLevel;
	public uint dwImpersonationLevel;
	/// <summary>
	/// Copied as a bare address; any struct behind it must be written by hand, for example with
	/// Marshal.StructureToPtr.
	/// </summary>
	[ComConversionLoss()]
	public IntPtr pAuthIdentityData;
	public uint dwCapabilities;
}

[StructLayout(LayoutKind.Sequential, Pack=4)]
[ComConversionLoss()]
public struct _COSERVERINFO
{
	public uint dwReserved1;
	[MarshalAs(UnmanagedType.LPWStr)]
	public string pwszName;
	[ComConversionLoss()]
	public IntPtr pAuthInfo;
	public uint dwReserved2;
}

/// <summary>
/// These are numbered states from 0 to 4, not bit flags, so compare them with == rather than by
/// masking.
/// </summary>
public enum __MIDL_IRSProjectEvents_0001
{
	RSOBJECTCHANGE_UNKNOWN = 0,
	RSOBJECTCHANGE_MADEPERSISTENT = 1,
	RSOBJECTCHANGE_THISAPP = 2,
	RSOBJECTCHANGE_REFRESH = 3,
	RSOBJECTCHANGE_OTHERAPP = 4,
}

[StructLayout(LayoutKind.Sequential, Pack=4)]
[ComConversionLoss()]
public struct _RSCLIENT_PASSWORD
{
	public uint dwLength;
	[ComConversionLoss()]
	public IntPtr pdata;
}

[StructLayout(LayoutKind.Sequential, Pack=4)]
[ComConversionLoss()]
public struct _BYTE_BLOB
{
	/// <summary>
	/// clSize pairs with abData, a bare address: the caller allocates those bytes and keeps them
	/// alive while the blob is in use.
	/// </summary>
	public uint clSize;
	[ComConversionLoss()]
	public IntPtr abData;
}

[StructLayout(LayoutKind.Sequential, Pack=4)]
[ComConversionLoss()]
public struct __MIDL___MIDL_itf_RSProj_0000_0027_0002
{
	public uint length;
	[ComConversionLoss()]
	public IntPtr data;
}

[StructLayout(LayoutKind.Explicit, Pack=4)]
public struct __MIDL___MIDL_itf_RSProj_0000_0027_0001
{
	/// <summary>
	/// Union: the length/data pair and hint both start at offset 0, so setting hint overwrites
	/// length. Only one member is meaningful at a time, and the union is as large as the pair.
	/// </summary>
	[FieldOffset(0)]
	public __MIDL___MIDL_itf_RSProj_0000_0027_0002 __MIDL____MIDL_itf_RSProj_0000_00270000;
	[FieldOffset(0)]
	public uint hint;
}

[StructLayout(LayoutKind.Sequential, Pack=4)]
public struct _RSSERVER_NOTIFY
{
	public uint clientid;
	public uint opcode;
	public uint @object;
	public int smallHint;
	public __MIDL___MIDL_itf_RSProj_0000_0027_0001 __MIDL____MIDL_itf_RSProj_0000_00270001;
}

[StructLayout(LayoutKind.Sequential, Pack=4)]
[ComConversionLoss()]
public struct _RSCLIENT_CREDENTIALS
{
	public uint dwType;
	[MarshalAs(UnmanagedType.LPWStr)]
	public string pwszComputerName;
	[MarshalAs(UnmanagedType.LPWStr)]
	public string pwszUserName;
	[MarshalAs(UnmanagedType.LPWStr)]
	public string pwszAppName;
	[MarshalAs(UnmanagedType.LPWStr)]
	public string pwszPassword;
	[ComConversionLoss()]
	public IntPtr lpPassword;
	public uint hInstance;
}

[StructLayout(LayoutKind.Explicit, Pack=4)]
public struct __MIDL_IWinTypes_0009
{
	/// <summary>
	/// Both members sit at offset 0, so the union is four bytes and both names read the same value.
	/// </summary>
	[FieldOffset(0)]
	public int hInproc;
	[FieldOffset(0)]
	public int hRemote;
}

[StructLayout(LayoutKind.Sequential, Pack=4)]
[ComConversionLoss()]
public struct _RSPROJECTQUERY
{
	public uint dwFlag;
	[MarshalAs(UnmanagedType.LPWStr)]
	public string pwszNamePattern;
	[ComConversionLoss()]
	public IntPtr lpCATID;
	[ComConversionLoss()]
	public IntPtr lpCLSID;
	public uint dwSetCount;
}

public enum tagRSPublishConstants
{
	/// <summary>
	/// rsPublishMoniker (6 = 4|2) and rsPublishLink (10 = 8|2) both carry the rsPublishPersist bit
	/// 2, so (v &amp; rsPublishPersist) != 0 is true for all three. rsPublishNotPersistent is the
	/// separate bit 0x10.
	/// </summary>
	rsPublishDefault = 0,
	rsPublishTypeName = 1,
	rsPublishPersist = 2,
	rsPublishMoniker = 6,
	rsPublishLink = 10,
	rsPublishNotPersistent = 0x00000010,
}

public enum tagRSQueryConstants
{
	/// <summary>
	/// Each Set variant adds bit 0x2 to its base, since 4|2 = 6 and 8|2 = 10. Masking with
	/// rsQueryUseCategory therefore also matches rsQueryUseCategorySet, so compare the full value
	/// when the two must be told apart.
	/// </summary>
	rsQueryUseName = 0x00000001,
	rsQueryUseCategory = 0x00000004,
	rsQueryUseCategorySet = 0x00000004 | 0x00000002,
	rsQueryUseClass = 0x00000008,
	rsQueryUseClassSet = 0x00000008 | 0x00000002,
}

public enum tagRSOpenConstants
{
	/// <summary>
	/// rsOpenReadOnly is 0, so a mask cannot detect it; read-only means the 0x02 bit is clear.
	/// rsOpenAutoCreate is the top bit, which the unchecked cast turns into the int -2147483648.
	/// </summary>
	rsOpenReadOnly = 0,
	rsOpenReadWrite = 0x02,
	rsOpenAutoCreate = unchecked((int)0x80000000),
}

[StructLayout(LayoutKind.Sequential, Pack=4)]
public struct _RSCLASSEVENT_PUBLISHDATA
{
	public Guid clsID;
	[MarshalAs(UnmanagedType.LPWStr)]
	public string name;
	public uint type;
	[MarshalAs(UnmanagedType.IUnknown)]
	public Object pUnknown;
	/// <summary>
	/// hr carries an HRESULT; by COM convention a negative value means failure and zero or above
	/// means success.
	/// </summary>
	[MarshalAs(UnmanagedType.Error)]
	public int hr;
	public uint oid;
	[ComAliasName("RSProj.LONG_PTR")]
	public int lParam;
}

[StructLayout(LayoutKind.Sequential, Pack=4)]
public struct _RSCLASSEVENT_UNPUBLISHDATA
{
	public Guid clsID;
	[MarshalAs(UnmanagedType.LPWStr)]
	public string name;
	public uint oid;
	[MarshalAs(UnmanagedType.Error)]
	public int hr;
	[ComAliasName("RSProj.LONG_PTR")]
	public int lParam;
}

[StructLayout(LayoutKind.Sequential, Pack=4)]
[ComConversionLoss()]
public struct _RSCLASSEVENT_SETOBJECTINFODATA
{
	public Guid clsID;
	public uint oid;
	public uint flags;
	/// <summary>
	/// pInfo is a bare address whose alias names RSOBJECTCLIENTINFO, so reading it needs manual
	/// marshaling, for example Marshal.PtrToStructure.
	/// </summary>
	[ComConversionLoss()]
	[ComAliasName("RSProj.RSOBJECTCLIENTINFO")]
	public IntPtr pInfo;
	[MarshalAs(UnmanagedType.Error)]
	public int hr;
	[ComAliasName("RSProj.LONG_PTR")]
	public int lParam;
}

[StructLayout(LayoutKind.Sequential, Pack=4)]
public struct _RSCLASSEVENT_REFRESHDATA
{
	public Guid clsID;
	public uint oid;
	[MarshalAs(UnmanagedType.Error)]
	public int hr;
	[ComAliasName("RSProj.LONG_PTR")]
	public int lParam;
}

[StructLayout(LayoutKind.Sequential, Pack=4)]
public struct _RSCLASSEVENT_COMMITDATA
{
	public Guid clsID;
	public uint oid;
	[MarshalAs(UnmanagedType.Error)]
	public int hr;
	[ComAliasName("RSProj.LONG_PTR")]
	public int lParam;
}
}
