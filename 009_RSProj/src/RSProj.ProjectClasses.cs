#pragma warning disable 1591

namespace RSProj
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    
    
    /// <summary>
    /// The CA1707 suppression covers underscore names such as _FILETIME in the signatures.
    /// ClassInterfaceType.None means COM gets no class interface for this type, so clients reach
    /// its members only through the interfaces after the colon. FCanCreate marks the class as
    /// creatable from the type library.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("1DA69160-E362-11D0-AD70-00C04FD915B9")]
    [ComImport()]
    public class RSHarmonyObjectClass : DRSObject, RSHarmonyObject, DRSObjectInfo, IRSObject, IRSPersistProject, IPersist, IRSPropertySet
    {
        /// <summary>
        /// The project comes back as an interface pointer, which the runtime wraps in a runtime
        /// callable wrapper before handing it to the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetProject([MarshalAs(UnmanagedType.Interface)] out IRSProject ppProject);
        
        /// <summary>
        /// This public GetClassID serves the listed interfaces that have no explicit version below.
        /// IRSPersistProject and IPersist each declare their own GetClassID, so they get explicit
        /// implementations that map the shared name to the right vtable slot.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetClassID(out Guid pClassID);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetOID(out uint pOID);
        
        /// <summary>
        /// GetOID yields a 32-bit id and this method a GUID. RSProjectClass has RSOIDFromObjectID
        /// and ObjectIDFromRSOID, each of which takes one of these two forms and returns the other.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetObjectID(out Guid pGuid);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetName([Out] [MarshalAs(UnmanagedType.LPWStr)] string pwszName, [In] uint count);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetDescription([Out] [MarshalAs(UnmanagedType.LPWStr)] string pwszDesc, [In] uint count);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetCreator([Out] [MarshalAs(UnmanagedType.LPWStr)] string pwszCreator, [In] uint count);
        
        /// <summary>
        /// Each of the three times comes back as a _FILETIME: a 64-bit count split into low and
        /// high 32-bit halves, counting 100-nanosecond ticks since 1601 as the Win32 FILETIME
        /// format defines.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetTimes(out _FILETIME createTime, out _FILETIME modifyTime, out _FILETIME accessTime);
        
        /// <summary>
        /// The string is marshaled as a null-terminated UTF-16 pointer that lives only for the
        /// duration of the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetName([In] [MarshalAs(UnmanagedType.LPWStr)] string pwszName);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetDescription([In] [MarshalAs(UnmanagedType.LPWStr)] string pwszDesc);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Commit();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Refresh();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetFileName([In] [MarshalAs(UnmanagedType.LPWStr)] string szExtension, [In] [MarshalAs(UnmanagedType.LPWStr)] string szPath);
        
        /// <summary>
        /// The StringBuilder is marshaled as a writable wide-character buffer that the native side
        /// fills. Its capacity should be at least length characters before the call, and ToString
        /// afterwards gives the text up to the first null.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetFileName([In] [MarshalAs(UnmanagedType.LPWStr)] string szExtension, [Out] [MarshalAs(UnmanagedType.LPWStr)] System.Text.StringBuilder szPath, [In] uint length);
        
        /// <summary>
        /// context is passed by reference, so the native side receives a pointer to the GUID.
        /// ComAliasName only records the native type name for lParam and does not change how the
        /// value is marshaled.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void AddPropertyPages([In] ref Guid context, [In] uint lpfnAddPage, [In] [ComAliasName("RSProj.LONG_PTR")] int lParam);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void IsDirty();
        
        /// <summary>
        /// This is explicit because the class already has a public GetClassID. A call made through
        /// an IRSPersistProject reference lands here rather than on the public method.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IRSPersistProject.GetClassID(out Guid pClassID);
        
        /// <summary>
        /// IRSPersistProject declares its own IsDirty, so this explicit version keeps it in that
        /// interface's slot, separate from the public IsDirty above.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IRSPersistProject.IsDirty();
        
        /// <summary>
        /// The site is passed as a bare IUnknown. A managed object given here reaches the native
        /// side through a COM callable wrapper. Load takes the same three arguments and adds reload
        /// as a 32-bit integer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void InitNew([In] [MarshalAs(UnmanagedType.Interface)] IRSProject pProject, [In] [MarshalAs(UnmanagedType.IUnknown)] object pSite, [In] uint id);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Load([In] [MarshalAs(UnmanagedType.Interface)] IRSProject pProject, [In] [MarshalAs(UnmanagedType.IUnknown)] object pSite, [In] uint id, [In] int reload);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Save();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Remove([In] int test);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ChangeOID([In] uint id);
        
        /// <summary>
        /// This is the third GetClassID, bound only to IPersist, for callers that hold the object
        /// through that interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IPersist.GetClassID(out Guid pClassID);
        
        /// <summary>
        /// UnmanagedType.Struct marshals the object as a VARIANT. Because it is passed by ref, the
        /// caller's value goes in and whatever the native side writes comes back, possibly as a
        /// different managed type.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Get(uint id, [MarshalAs(UnmanagedType.Struct)] ref object pvProp);
        
        /// <summary>
        /// Put passes the VARIANT by value, so nothing written by the native side flows back.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Put(uint id, [MarshalAs(UnmanagedType.Struct)] object vProp);
        
        /// <summary>
        /// These do the same as Get and Put but select the property by a wide-string name instead
        /// of a numeric id.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetByName([MarshalAs(UnmanagedType.LPWStr)] string @name, [MarshalAs(UnmanagedType.Struct)] ref object pvProp);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void PutByName([MarshalAs(UnmanagedType.LPWStr)] string @name, [MarshalAs(UnmanagedType.Struct)] object vProp);
        
        /// <summary>
        /// The enumerator comes back as an interface wrapper over which the caller steps through
        /// tagRSPROPERTYINFO entries.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetPropertyList([MarshalAs(UnmanagedType.Interface)] out IEnumRSPROPERTYINFO ppenum);
        
        /// <summary>
        /// Both id and name are passed. The struct goes in by reference and is read back after the
        /// call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void LookupProperty(uint id, [MarshalAs(UnmanagedType.LPWStr)] string @name, ref tagRSPROPERTYINFO pInfo);
    }
    
    /// <summary>
    /// Same COM attributes as above, with this class's own CLSID. Besides RSLinkSet, it implements
    /// the stream persistence methods of IPersistStream.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("450B56CC-FE1B-11D0-AD76-00C04FD915B9")]
    [ComImport()]
    public class RSLinkSetClass : RSLinkSet, IPersistStream
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetClassID(out Guid pClassID);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void IsDirty();
        
        /// <summary>
        /// Under the IPersistStream contract, Load reads from the stream's current seek position. A
        /// stream that was just written by Save must therefore be rewound to where Save began
        /// before calling Load.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Load([In] [MarshalAs(UnmanagedType.Interface)] IStream pstm);
        
        /// <summary>
        /// Save writes at the stream's current position. A nonzero fClearDirty asks the object to
        /// reset its dirty state once the write succeeds.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Save([In] [MarshalAs(UnmanagedType.Interface)] IStream pstm, [In] int fClearDirty);
        
        /// <summary>
        /// Reports, as a 64-bit unsigned size in bytes, an upper bound on what Save would write. A
        /// caller can use it to size a stream before saving.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetSizeMax(out _ULARGE_INTEGER pcbSize);
    }

    /// <summary />
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct RSOBJECTCLIENTINFO
    {
        
        /// <summary />
        public uint version;
        
        /// <summary />
        [MarshalAs(UnmanagedType.LPWStr)]
        public string name;
        
        /// <summary />
        [MarshalAs(UnmanagedType.LPWStr)]
        public string description;
        
        /// <summary />
        public Guid classId;
        
        /// <summary />
        public uint secure;
        
        /// <summary />
        [MarshalAs(UnmanagedType.LPWStr)]
        public string creator;
        
        /// <summary />
        [MarshalAs(UnmanagedType.LPWStr)]
        public string password;
    }

    /// <summary />
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct RSOBJECTINFO
    {
        
        /// <summary />
        public uint version;
        
        /// <summary />
        [MarshalAs(UnmanagedType.LPWStr)]
        public string name;
        
        /// <summary />
        [MarshalAs(UnmanagedType.LPWStr)]
        public string description;
        
        /// <summary />
        [MarshalAs(UnmanagedType.LPWStr)]
        public string creator;
        
        /// <summary />
        public Guid classId;
        
        /// <summary />
        public uint oid;
        
        /// <summary />
        public Guid objectId;
        
        /// <summary />
        public _FILETIME createTime;
        
        /// <summary />
        public _FILETIME modifyTime;
        
        /// <summary />
        public _FILETIME accessTime;
        
        /// <summary />
        public uint refCount;
        
        /// <summary />
        public uint references;
        
        /// <summary />
        public uint secure;
    }

    /// <summary />
    public enum RSObjectChangeReason
    {
        
        /// <summary />
        RSOBJECTCHANGE_UNKNOWN = 0,
        
        /// <summary />
        RSOBJECTCHANGE_MADEPERSISTENT = 1,
        
        /// <summary />
        RSOBJECTCHANGE_THISAPP = 2,
        
        /// <summary />
        RSOBJECTCHANGE_REFRESH = 3,
        
        /// <summary />
        RSOBJECTCHANGE_OTHERAPP = 4,
    }

    /// <summary />
    [Guid("04462CC0-A493-11D0-B77F-F07205C10000")]
    public enum RSOpenConstants
    {
        
        /// <summary />
        rsOpenReadOnly = 0,
        
        /// <summary />
        rsOpenReadWrite = 2,
        
        /// <summary />
        rsOpenAutoCreate = -2147483648,
    }

    /// <summary />
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct RSPROJECTINFO
    {
        
        /// <summary />
        public uint version;
        
        /// <summary />
        public uint flags;
        
        /// <summary />
        [MarshalAs(UnmanagedType.LPWStr)]
        public string projectName;
        
        /// <summary />
        [MarshalAs(UnmanagedType.LPWStr)]
        public string fileName;
        
        /// <summary />
        [MarshalAs(UnmanagedType.LPWStr)]
        public string description;
        
        /// <summary />
        [MarshalAs(UnmanagedType.LPWStr)]
        public string creator;
        
        /// <summary />
        public _FILETIME createTime;
        
        /// <summary />
        public _FILETIME modifyTime;
        
        /// <summary />
        public _FILETIME accessTime;
        
        /// <summary />
        public uint numObjects;
        
        /// <summary />
        public uint userCount;
        
        /// <summary />
        [MarshalAs(UnmanagedType.LPWStr)]
        public string userList;
        
        /// <summary />
        public Guid projectID;
    }

    /// <summary />
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    [ComConversionLoss()]
    public struct RSPROJECTQUERY
    {
        
        /// <summary />
        public uint dwFlag;
        
        /// <summary />
        [MarshalAs(UnmanagedType.LPWStr)]
        public string pwszNamePattern;
        
        /// <summary />
        [ComConversionLoss()]
        public IntPtr lpCATID;
        
        /// <summary />
        [ComConversionLoss()]
        public IntPtr lpCLSID;
        
        /// <summary />
        public uint dwSetCount;
    }
    
    /// <summary>
    /// The ComSourceInterfaces string lists event interface names separated and ended by nulls; the
    /// runtime uses it to connect the events below. The class joins two surfaces: the DispId-marked
    /// automation methods of DRSProject and the vtable methods of IRSProject, several of which
    /// share names.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [ComSourceInterfaces("RSProj.IRSProjectEvents\0\0")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("D61BFDA1-EEAB-11CE-B4B5-C46F03C10000")]
    [ComImport()]
    public class RSProjectClass : DRSProject, RSProject, IRSProjectEvents_Event, IRSProject
    {
        /// <summary>
        /// Automation form: strings travel as BSTR and the result is an int. instance is optional,
        /// and when omitted the caller passes Type.Missing, which reaches COM as a VARIANT marked
        /// as a missing parameter. The vtable Publish further down returns its id through an out
        /// uint instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x6002000B)]
        public virtual extern int Publish([In] [ComAliasName("RSProj.RSPublishConstants")] RSPublishConstants flags, [In] [MarshalAs(UnmanagedType.BStr)] string @name, [In] [MarshalAs(UnmanagedType.BStr)] string classId, [MarshalAs(UnmanagedType.Struct)] [In] [Optional] object instance);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x6002000C)]
        public virtual extern void Unpublish([In] [MarshalAs(UnmanagedType.BStr)] string @name, [In] int id);
        
        /// <summary>
        /// Returns a collection wrapper. The vtable QueryInstances below instead takes an
        /// RSPROJECTQUERY struct and returns a raw enumerator pointer plus a count.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x6002000D)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern DRSObjectCollection QueryInstances([In] [ComAliasName("RSProj.RSQueryConstants")] RSQueryConstants type, [In] [MarshalAs(UnmanagedType.BStr)] string query);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x6002000E)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern DRSObjectInfo GetObjectInfo([In] [MarshalAs(UnmanagedType.BStr)] string @name, [In] int oid);
        
        /// <summary>
        /// The bound object comes back through IDispatch as a plain object, so members are reached
        /// by late binding or by casting to a known interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x6002000F)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object BindToObject([In] [MarshalAs(UnmanagedType.BStr)] string @name, [In] int oid, [In] [ComAliasName("RSProj.RSBindConstants")] RSBindConstants flags);
        
        /// <summary>
        /// Adds an interface name as a BSTR to the BindToObject arguments. The result is still
        /// returned through IDispatch.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60020010)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object BindToInterface([In] [MarshalAs(UnmanagedType.BStr)] string @name, [In] int oid, [In] [ComAliasName("RSProj.RSBindConstants")] RSBindConstants flags, [In] [MarshalAs(UnmanagedType.BStr)] string interfaceName);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60020011)]
        public virtual extern void CommitObjects();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ChangeDescription([In] [MarshalAs(UnmanagedType.LPWStr)] string pwszNewDescription);
        
        /// <summary>
        /// The version is passed in, and the filled RSPROJECTINFO comes back by value with its
        /// string fields copied into managed strings.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetInfo([In] uint version, [ComAliasName("RSProj.RSPROJECTINFO")] out RSPROJECTINFO pInfo);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Publish([In] uint type, [In] [MarshalAs(UnmanagedType.LPWStr)] string @name, [In] ref Guid clsID, [In] [MarshalAs(UnmanagedType.IUnknown)] object pUnknown, out uint pOID);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Unpublish([In] [MarshalAs(UnmanagedType.LPWStr)] string @name, [In] uint oid);
        
        /// <summary>
        /// Vtable form of GetObjectInfo: it takes an extra flags value and fills an RSOBJECTINFO
        /// struct instead of returning a DRSObjectInfo.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetObjectInfo([In] [MarshalAs(UnmanagedType.LPWStr)] string @name, [In] uint oid, [In] uint flags, [ComAliasName("RSProj.RSOBJECTINFO")] out RSOBJECTINFO info);
        
        /// <summary>
        /// SetObjectInfo takes an RSOBJECTCLIENTINFO by reference, a struct whose fields overlap
        /// those of RSOBJECTINFO.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetObjectInfo([In] [MarshalAs(UnmanagedType.LPWStr)] string @name, [In] uint oid, [In] uint flags, [In] [ComAliasName("RSProj.RSOBJECTCLIENTINFO")] ref RSOBJECTCLIENTINFO info);
        
        /// <summary>
        /// ppObject is a raw interface pointer for iid. Under COM rules the caller owns one
        /// reference on it and must call Marshal.Release, or first wrap it with
        /// Marshal.GetObjectForIUnknown and then release the raw pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void BindToObject([In] [MarshalAs(UnmanagedType.LPWStr)] string @name, [In] uint oid, [In] uint flags, [In] ref Guid iid, out IntPtr ppObject);
        
        /// <summary>
        /// Same as BindToObject above, but the object is chosen by its GUID instead of by name and
        /// oid, and the returned pointer carries the same ownership.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void BindToObjectID([In] ref Guid guid, [In] uint flags, [In] ref Guid iid, out IntPtr ppObject);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void CommitObject([In] [MarshalAs(UnmanagedType.LPWStr)] string @name, [In] uint oid, [In] [MarshalAs(UnmanagedType.IUnknown)] object pObject);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void CommitAllObjects([In] ref Guid catid);
        
        /// <summary>
        /// The lpCATID and lpCLSID fields of RSPROJECTQUERY are IntPtr, so the caller must point
        /// them at GUIDs in unmanaged memory that stays valid for the call. ppenum carries the same
        /// ownership as BindToObject's pointer, and pdwCount comes back beside it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void QueryInstances([In] [ComAliasName("RSProj.RSPROJECTQUERY")] ref RSPROJECTQUERY pQuery, [In] ref Guid iid, out IntPtr ppenum, out uint pdwCount);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void RSOIDFromObjectID([In] ref Guid uid, out uint pOID);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ObjectIDFromRSOID([In] uint oid, out Guid pUid);
        
        /// <summary>
        /// The window handle travels as a 32-bit int, and SetAppWindow takes the same form.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetAppWindow(out int phwnd);
        
        /// <summary>
        /// Returns as an IUnknown-based object whatever was handed to SetAppPointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetAppPointer([MarshalAs(UnmanagedType.IUnknown)] out object ppUnknown);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetAppWindow([In] int hwnd);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetAppPointer([In] [MarshalAs(UnmanagedType.IUnknown)] object pUnknown);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void IsTemporary([In] uint oid);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void UnpublishObject([In] ref Guid objectId);
        
        /// <summary>
        /// Each extern event routes add and remove to the runtime's COM event support for
        /// IRSProjectEvents. Subscribing with += connects a sink to the native object's connection
        /// point, and -= disconnects it.
        /// </summary>
        public virtual extern event IRSProjectEvents_OnProjectChangedEventHandler OnProjectChanged;
        
        public virtual extern event IRSProjectEvents_OnObjectCreatedEventHandler OnObjectCreated;
        
        public virtual extern event IRSProjectEvents_OnObjectPersistEventHandler OnObjectPersist;
        
        public virtual extern event IRSProjectEvents_OnObjectRemovedEventHandler OnObjectRemoved;
        
        public virtual extern event IRSProjectEvents_OnObjectChangedEventHandler OnObjectChanged;
        
        public virtual extern event IRSProjectEvents_OnObjectMessageEventHandler OnObjectMessage;
    }
}
#pragma warning restore 1591
