/*
 * Declares the dual COM views used to reach a project store. DRSProjectGlobal opens a project,
 * either by name or as the default, and returns an RSProject. DRSProject publishes, unpublishes,
 * queries and binds objects in that project, and DRSObjectCollection carries query results. Every
 * member is InternalCall on a ComImport interface, so the runtime forwards each call to the COM
 * object and turns failing HRESULTs into exceptions. Objects are addressed by a name plus an
 * integer id, the same pair taken by Unpublish, GetObjectInfo and both bind calls.
 */
namespace RSProj {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System;
    using System.Collections;
    
    
    [Guid("5A16ECE0-6720-11CF-B4B9-C46F03C10000")]
    [ComImport()]
    [TypeLibType(((short)(4176)))]
    public interface DRSProject {
        
        /// <summary>
        /// The instance argument travels as a VARIANT. When a C# caller leaves it out, Type.Missing
        /// is passed in its place.
        /// </summary>
        [DispId(1610743819)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int Publish([In()] [ComAliasName("RSProj.RSPublishConstants")] RSPublishConstants flags, [In()] [MarshalAs(UnmanagedType.BStr)] string name, [In()] [MarshalAs(UnmanagedType.BStr)] string classId, [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object instance);
        
        [DispId(1610743820)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Unpublish([In()] [MarshalAs(UnmanagedType.BStr)] string name, [In()] int id);
        
        /// <summary>
        /// Results come back as a DRSObjectCollection, which can be walked with foreach or sized
        /// through its count property.
        /// </summary>
        [DispId(1610743821)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        DRSObjectCollection QueryInstances([In()] [ComAliasName("RSProj.RSQueryConstants")] RSQueryConstants type, [In()] [MarshalAs(UnmanagedType.BStr)] string query);
        
        [DispId(1610743822)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        DRSObjectInfo GetObjectInfo([In()] [MarshalAs(UnmanagedType.BStr)] string name, [In()] int oid);
        
        /// <summary>
        /// The result is typed as object because it is marshalled as IDispatch, so callers need
        /// late binding or a cast to a known interface. BindToInterface differs only in naming the
        /// wanted interface as a string.
        /// </summary>
        [DispId(1610743823)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object BindToObject([In()] [MarshalAs(UnmanagedType.BStr)] string name, [In()] int oid, [In()] [ComAliasName("RSProj.RSBindConstants")] RSBindConstants flags);
        
        [DispId(1610743824)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object BindToInterface([In()] [MarshalAs(UnmanagedType.BStr)] string name, [In()] int oid, [In()] [ComAliasName("RSProj.RSBindConstants")] RSBindConstants flags, [In()] [MarshalAs(UnmanagedType.BStr)] string interfaceName);
        
        [DispId(1610743825)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void CommitObjects();
    }
    
    [Guid("7F17E85E-1D2E-11D0-AD3F-00C04FD915B9")]
    [ComImport()]
    [TypeLibType(((short)4176))]
    public interface DRSProjectGlobal {
        
        [DispId(1610743808)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        RSProject OpenDefaultProject([In()] [ComAliasName("RSProj.RSOpenConstants")] RSOpenConstants flags);
        
        /// <summary>
        /// Unlike OpenDefaultProject, the project is chosen by projectName. Both return the
        /// RSProject interface rather than a dispatch view.
        /// </summary>
        [DispId(1610743809)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        RSProject OpenProject([In()] [MarshalAs(UnmanagedType.BStr)] string projectName, [In()] [ComAliasName("RSProj.RSOpenConstants")] RSOpenConstants flags);
        
        /// <summary>
        /// Takes an int flag named automatic and returns the name as a BSTR, which is converted to
        /// a .NET string.
        /// </summary>
        [DispId(1610743810)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetDefaultProjectName([In()] int automatic);
        
        [DispId(1610743811)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetDefaultProjectName([In()] [MarshalAs(UnmanagedType.BStr)] string projecName);
    }

    [Guid("44E39C9A-6573-11d0-AD4D-00C04FD915B9")]
    [ComImport]
    [TypeLibType(0x1050)]
    public interface DRSObjectCollection : IEnumerable
    {
        /// <summary>
        /// DispId -4 marks the standard new-enumerator member. The custom marshaler wraps the
        /// IEnumVARIANT returned by the object into an IEnumerator, which is what lets foreach run
        /// over query results. The new modifier hides IEnumerable.GetEnumerator so that this COM
        /// member is the one called.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(-4), TypeLibFunc((short) 0x40)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();

        /// <summary>
        /// Item count as reported by the COM object. It is read-only, since only a getter is
        /// declared.
        /// </summary>
        [DispId(1610743809)]
        int count
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743809)]
            get;
        }
    }
}
