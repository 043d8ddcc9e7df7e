/*
 * Declares the COM contracts of a project store that publishes, binds, commits and queries objects
 * identified by names, numeric OIDs and GUIDs. IRSProjectGlobal opens a project and hands back a
 * raw IRSProject pointer. Client code then works on objects through IRSProject. Implementers of
 * IRSProjectClassEvents and IRSProjectEvents receive that project back in each callback, and
 * IRSProjectClient receives message sets. The delegates mirror the IRSProjectEvents signatures one
 * for one, so managed handlers can be attached per event. Every interface derives only from
 * IUnknown, so declaration order is the vtable layout.
 */
namespace RSProj
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Both message methods take a count plus a single struct by ref. Only the first element is
    /// marshaled, so a native array beyond it is not visible as a managed array.
    /// </summary>
    [ComImport, Guid("9C71BF20-F434-11CE-B4B5-C46F03C10000"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IRSProjectClient
    {
        void NotifyMessages([In] uint numMessages, [In] ref _RSSERVER_NOTIFY pMessageSet);
        void ClientMessages([In] uint client, [In] uint numMessages, [In] ref _RSSERVER_NOTIFY pMessageSet);
        void ConfirmOperation();
    }

    [ComImport, Guid("D61BFDA0-EEAB-11CE-B4B5-C46F03C10000"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IRSProject
    {
        void ChangeDescription([MarshalAs(UnmanagedType.LPWStr), In] string pwszNewDescription);
        /// <summary>
        /// The struct filled here has a matching ReleaseProjectInfo on IRSProjectGlobal, which
        /// takes the same type by ref in both directions.
        /// </summary>
        void GetInfo([In] uint version, out RSPROJECTINFO pInfo);
        /// <summary>
        /// The OID assigned to the published object comes back through pOID. That value is the
        /// numeric handle that Unpublish, GetObjectInfo and the event callbacks use.
        /// </summary>
        void Publish([In] uint type, [MarshalAs(UnmanagedType.LPWStr), In] string name, [In] ref Guid clsID, [MarshalAs(UnmanagedType.IUnknown), In] object pUnknown, out uint pOID);
        void Unpublish([MarshalAs(UnmanagedType.LPWStr), In] string name, [In] uint oid);
        void GetObjectInfo([MarshalAs(UnmanagedType.LPWStr), In] string name, [In] uint oid, [In] uint flags, out RSOBJECTINFO info);
        void SetObjectInfo([MarshalAs(UnmanagedType.LPWStr), In] string name, [In] uint oid, [In] uint flags, [In] ref RSOBJECTCLIENTINFO info);
        /// <summary>
        /// Returns a raw interface pointer for the requested iid rather than a managed object.
        /// Under COM rules the caller owns a reference and must convert it or release it through
        /// Marshal.
        /// </summary>
        void BindToObject([MarshalAs(UnmanagedType.LPWStr), In] string name, [In] uint oid, [In] uint flags, [In] ref Guid iid, out IntPtr ppObject);
        /// <summary>
        /// Binds by GUID instead of by name and OID. RSOIDFromObjectID and ObjectIDFromRSOID
        /// translate between the two kinds of identity.
        /// </summary>
        void BindToObjectID([In] ref Guid guid, [In] uint flags, [In] ref Guid iid, out IntPtr ppObject);
        void CommitObject([MarshalAs(UnmanagedType.LPWStr), In] string name, [In] uint oid, [MarshalAs(UnmanagedType.IUnknown), In] object pObject);
        void CommitAllObjects([In] ref Guid catid);
        /// <summary>
        /// Yields an enumerator as a raw pointer together with a count. The caller is responsible
        /// for the pointer, as with BindToObject.
        /// </summary>
        void QueryInstances([In] ref RSPROJECTQUERY pQuery, [In] ref Guid iid, out IntPtr ppenum, out uint pdwCount);
        void RSOIDFromObjectID([In] ref Guid uid, out uint pOID);
        void ObjectIDFromRSOID([In] uint oid, out Guid pUid);
        /// <summary>
        /// The window handle travels as a 32-bit int, and SetAppWindow takes the same form.
        /// </summary>
        void GetAppWindow(out int phwnd);
        void GetAppPointer([MarshalAs(UnmanagedType.IUnknown)] out object ppUnknown);
        void SetAppWindow([In] int hwnd);
        void SetAppPointer([MarshalAs(UnmanagedType.IUnknown), In] object pUnknown);
        void IsTemporary([In] uint oid);
        void UnpublishObject([In] ref Guid objectId);
    }

    [ComImport, Guid("B286B85E-211C-11D0-AD42-00C04FD915B9"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IRSProjectGlobal
    {
        /// <summary>
        /// This is the entry point that produces a project: ppProject is a raw pointer for the
        /// requested iid, and the caller owns it.
        /// </summary>
        void OpenProject([MarshalAs(UnmanagedType.LPWStr), In] string pwszProjectName, [In] uint flags, [In] ref _RemotableHandle hAppWnd, [MarshalAs(UnmanagedType.IUnknown), In] object pApp, [In] ref Guid iid, out IntPtr ppProject);
        /// <summary>
        /// The struct is marshaled both in and out, so the callee's changes to it are copied back
        /// to the caller's struct.
        /// </summary>
        void ReleaseProjectInfo([In, Out] ref RSPROJECTINFO pInfo);
        void ReleaseObjectInfo([In, Out] ref RSOBJECTINFO pInfo);
    }

    [ComImport, Guid("20D86820-AE4A-11CF-B4BA-C46F03C10000"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IRSProjectClassEvents
    {
        /// <summary>
        /// PrePublish is the only callback whose data struct is marshaled [In, Out]. Changes a
        /// managed implementer makes here flow back to the caller, while in the other callbacks
        /// they are discarded.
        /// </summary>
        void PrePublish([MarshalAs(UnmanagedType.Interface), In] IRSProject pProject, [In, Out] ref _RSCLASSEVENT_PUBLISHDATA pdata);
        void PostPublish([MarshalAs(UnmanagedType.Interface), In] IRSProject pProject, [In] ref _RSCLASSEVENT_PUBLISHDATA pdata);
        void PreUnpublish([MarshalAs(UnmanagedType.Interface), In] IRSProject pProject, [In] ref _RSCLASSEVENT_UNPUBLISHDATA pdata);
        void PostUnpublish([MarshalAs(UnmanagedType.Interface), In] IRSProject pProject, [In] ref _RSCLASSEVENT_UNPUBLISHDATA pdata);
        void PreSetObjectInfo([MarshalAs(UnmanagedType.Interface), In] IRSProject pProject, [In] ref _RSCLASSEVENT_SETOBJECTINFODATA pdata);
        void PostSetObjectInfo([MarshalAs(UnmanagedType.Interface), In] IRSProject pProject, [In] ref _RSCLASSEVENT_SETOBJECTINFODATA pdata);
        void PreCommit([MarshalAs(UnmanagedType.Interface), In] IRSProject pProject, [In] ref _RSCLASSEVENT_COMMITDATA pdata);
        void PostCommit([MarshalAs(UnmanagedType.Interface), In] IRSProject pProject, [In] ref _RSCLASSEVENT_COMMITDATA pdata);
        void PreRefresh([MarshalAs(UnmanagedType.Interface), In] IRSProject pProject, [In] ref _RSCLASSEVENT_REFRESHDATA pdata);
        void PostRefresh([MarshalAs(UnmanagedType.Interface), In] IRSProject pProject, [In] ref _RSCLASSEVENT_REFRESHDATA pdata);
    }

    /// <summary>
    /// Each of these delegates repeats the parameter list of the IRSProjectEvents method with the
    /// same suffix. If one of them changes, the other must change with it.
    /// </summary>
    [ComVisible(false)]
    public delegate void IRSProjectEvents_OnProjectChangedEventHandler([MarshalAs(UnmanagedType.Interface), In] IRSProject pProject, [In] uint flags);

    [ComVisible(false)]
    public delegate void IRSProjectEvents_OnObjectCreatedEventHandler([MarshalAs(UnmanagedType.Interface), In] IRSProject pProject, [In] uint oid);

    [ComVisible(false)]
    public delegate void IRSProjectEvents_OnObjectPersistEventHandler([MarshalAs(UnmanagedType.Interface), In] IRSProject pProject, [In] uint oid, [In] uint oldOID);

    [ComVisible(false)]
    public delegate void IRSProjectEvents_OnObjectRemovedEventHandler([MarshalAs(UnmanagedType.Interface), In] IRSProject pProject, [In] uint oid);

    [ComVisible(false)]
    public delegate void IRSProjectEvents_OnObjectChangedEventHandler([MarshalAs(UnmanagedType.Interface), In] IRSProject pProject, [ComAliasName("RSProj.RSObjectChangeReason"), In] RSObjectChangeReason reason, [In] uint oid);

    [ComVisible(false)]
    public delegate void IRSProjectEvents_OnObjectMessageEventHandler([MarshalAs(UnmanagedType.Interface), In] IRSProject pProject, [In] uint oid, [In] uint msg, [In] ref _BYTE_BLOB data);

    /// <summary>
    /// Native code calls an implementation of this interface through its vtable, so methods must
    /// not be reordered or removed.
    /// </summary>
    [ComImport, Guid("DE6206FA-CC7E-11D0-AD63-00C04FD915B9"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IRSProjectEvents
    {
        // Methods
        void OnProjectChanged([MarshalAs(UnmanagedType.Interface), In] IRSProject pProject, [In] uint flags);
        void OnObjectCreated([MarshalAs(UnmanagedType.Interface), In] IRSProject pProject, [In] uint oid);
        /// <summary>
        /// Carries both the current OID and the previous one, so a handler can map an old OID to
        /// the new one.
        /// </summary>
        void OnObjectPersist([MarshalAs(UnmanagedType.Interface), In] IRSProject pProject, [In] uint oid, [In] uint oldOID);
        void OnObjectRemoved([MarshalAs(UnmanagedType.Interface), In] IRSProject pProject, [In] uint oid);
        void OnObjectChanged([MarshalAs(UnmanagedType.Interface), In] IRSProject pProject, [ComAliasName("RSProj.RSObjectChangeReason"), In] RSObjectChangeReason reason, [In] uint oid);
        /// <summary>
        /// Delivers a message id with a byte blob passed by ref, so the handler sees only the
        /// struct itself.
        /// </summary>
        void OnObjectMessage([MarshalAs(UnmanagedType.Interface), In] IRSProject pProject, [In] uint oid, [In] uint msg, [In] ref _BYTE_BLOB data);
    }
}
