/*
 * Supplies COM plumbing for project events, services creation, bind contexts and enumeration.
 * IRSProjectEvents_SinkHelper receives project and object notices and passes each one to a
 * delegate that can be attached per event. HarmonyServicesClass lets the runtime create the
 * services object from its CLSID. The bind-context and enumerator interfaces are IUnknown-based,
 * so they are called by vtable slot and their method order must match the native layout exactly.
 * Notices flow from the COM source into the sink and on to handlers, and the ref blob in
 * OnObjectMessage is the only path back.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace RSProj
{
    /// <summary>
    /// Implements IRSProjectEvents with no class interface of its own and is hidden from type
    /// libraries, so COM sees only the event interface.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class IRSProjectEvents_SinkHelper : IRSProjectEvents
    {
        /// <summary>
        /// These are public delegate fields. Assigning with = replaces any earlier handler, while
        /// += combines handlers so each notice reaches all of them.
        /// </summary>
        public IRSProjectEvents_OnProjectChangedEventHandler m_OnProjectChangedDelegate;
        public IRSProjectEvents_OnObjectCreatedEventHandler m_OnObjectCreatedDelegate;
        public IRSProjectEvents_OnObjectPersistEventHandler m_OnObjectPersistDelegate;
        public IRSProjectEvents_OnObjectRemovedEventHandler m_OnObjectRemovedDelegate;
        public IRSProjectEvents_OnObjectChangedEventHandler m_OnObjectChangedDelegate;

        public IRSProjectEvents_OnObjectMessageEventHandler m_OnObjectMessageDelegate;

        /// <summary>
        /// An integer carried with the sink. It starts at zero, and nothing in this class changes
        /// it.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// The constructor is internal, so only code in this assembly can build a sink. Every
        /// handler starts null, which makes each callback a no-op until a delegate is assigned.
        /// </summary>
        internal IRSProjectEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_OnProjectChangedDelegate = null;
            m_OnObjectCreatedDelegate = null;
            m_OnObjectPersistDelegate = null;
            m_OnObjectRemovedDelegate = null;
            m_OnObjectChangedDelegate = null;
            m_OnObjectMessageDelegate = null;
        }

        /// <summary>
        /// Arguments are forwarded unchanged. A notice that arrives with no handler attached is
        /// dropped without error, and the other callbacks behave the same way.
        /// </summary>
        public void OnProjectChanged(IRSProject a, uint b)
        {
            if (m_OnProjectChangedDelegate != null)
            {
                m_OnProjectChangedDelegate(a, b);
            }
        }

        public void OnObjectCreated(IRSProject a, uint b)
        {
            if (m_OnObjectCreatedDelegate != null)
            {
                m_OnObjectCreatedDelegate(a, b);
            }
        }

        public void OnObjectPersist(IRSProject a, uint b, uint c)
        {
            if (m_OnObjectPersistDelegate != null)
            {
                m_OnObjectPersistDelegate(a, b, c);
            }
        }

        public void OnObjectRemoved(IRSProject a, uint b)
        {
            if (m_OnObjectRemovedDelegate != null)
            {
                m_OnObjectRemovedDelegate(a, b);
            }
        }

        public void OnObjectChanged(IRSProject a, RSObjectChangeReason b, uint c)
        {
            if (m_OnObjectChangedDelegate != null)
            {
                m_OnObjectChangedDelegate(a, b, c);
            }
        }

        /// <summary>
        /// d is passed on by reference, so any change the handler makes to the blob is what the
        /// caller sees after the call returns.
        /// </summary>
        public void OnObjectMessage(IRSProject a, uint b, uint c, ref _BYTE_BLOB d)
        {
            if (m_OnObjectMessageDelegate != null)
            {
                m_OnObjectMessageDelegate(a, b, c, ref d);
            }
        }
    }

    /// <summary>
    /// Because the class is ComImport with a Guid, new HarmonyServicesClass() makes the runtime
    /// create the COM object registered under that CLSID. The extern methods are forwarded to that
    /// object through the interfaces it implements.
    /// </summary>
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("043D7910-38FB-11D2-903D-00C04FA363C1")]
    public class HarmonyServicesClass : IHarmonyConnector, HarmonyServices
    {
        /// <summary>
        /// servername is marshalled as a null-terminated UTF-16 string, and options is passed as a
        /// plain int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetServerOptions([In] int options, [In] [MarshalAs(UnmanagedType.LPWStr)] string servername);

        /// <summary>
        /// Both Guids are passed by reference, as the COM signature expects. ppObject comes back as
        /// a raw IntPtr that the runtime does not track, so the caller must wrap it with Marshal
        /// methods and release any reference it holds.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetSpecialObject([In] ref Guid clsID, [In] ref Guid iid, out IntPtr ppObject);
    }

    /// <summary>
    /// Standard COM bind context. Calls are dispatched by vtable slot, so adding, removing or
    /// reordering methods would call the wrong native function.
    /// </summary>
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("0000000E-0000-0000-C000-000000000046")]
    public interface IBindCtx
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        void RegisterObjectBound([In] [MarshalAs(UnmanagedType.IUnknown)] object punk);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void RevokeObjectBound([In] [MarshalAs(UnmanagedType.IUnknown)] object punk);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void ReleaseBoundObjects();

        /// <summary>
        /// These are the remoting forms of the bind-option calls and use the extended tagBIND_OPTS2
        /// layout. Under the standard BIND_OPTS rules, the size field must be filled in before the
        /// get call so the callee knows how much to write.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void RemoteSetBindOptions([In] ref tagBIND_OPTS2 pbindopts);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void RemoteGetBindOptions([In] [Out] ref tagBIND_OPTS2 pbindopts);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetRunningObjectTable([MarshalAs(UnmanagedType.Interface)] out IRunningObjectTable pprot);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void RegisterObjectParam([In] [MarshalAs(UnmanagedType.LPWStr)] string pszKey, [In] [MarshalAs(UnmanagedType.IUnknown)] object punk);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetObjectParam([In] [MarshalAs(UnmanagedType.LPWStr)] string pszKey, [MarshalAs(UnmanagedType.IUnknown)] out object ppunk);

        /// <summary>
        /// Returns a string enumerator over the keys registered through RegisterObjectParam.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void EnumObjectParam([MarshalAs(UnmanagedType.Interface)] out IEnumString ppenum);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void RevokeObjectParam([In] [MarshalAs(UnmanagedType.LPWStr)] string pszKey);
    }

    [ComImport]
    [Guid("0002E000-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IEnumGUID
    {
        /// <summary>
        /// rgelt is a single out Guid, so each call yields one element. Because the HRESULT is
        /// hidden, reaching the end does not throw and shows up only as a pceltFetched of 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Next([In] uint celt, out Guid rgelt, out uint pceltFetched);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void Skip([In] uint celt);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void Reset();

        /// <summary>
        /// Returns a separate enumerator at the same position, so advancing it leaves this one
        /// unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Clone([MarshalAs(UnmanagedType.Interface)] out IEnumGUID ppenum);
    }

    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("00000102-0000-0000-C000-000000000046")]
    public interface IEnumMoniker
    {
        /// <summary>
        /// Has the same one-at-a-time shape as IEnumGUID.Next, but each element arrives as an
        /// RSHarmonyMoniker interface rather than a plain value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void RemoteNext([In] uint celt, [MarshalAs(UnmanagedType.Interface)] out RSHarmonyMoniker rgelt, out uint pceltFetched);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void Skip([In] uint celt);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void Reset();

        [MethodImpl(MethodImplOptions.InternalCall)]
        void Clone([MarshalAs(UnmanagedType.Interface)] out IEnumMoniker ppenum);
    }

    [ComImport]
    [Guid("66338660-FCC6-11CE-B4B5-C46F03C10000")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IEnumRSOID
    {
        /// <summary>
        /// Ids come back as uint. As with the other enumerators, idArray holds one id per call and
        /// a pActual of 0 marks the end.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Next([In] uint count, out uint idArray, out uint pActual);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void Skip([In] uint count);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void Reset();

        [MethodImpl(MethodImplOptions.InternalCall)]
        void Clone([MarshalAs(UnmanagedType.Interface)] out IEnumRSOID ppenum);
    }
}
