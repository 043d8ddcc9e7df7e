/*
 * Declares four COM interfaces that managed code uses to call into native objects, and that native
 * code can call through if it is handed managed objects. Each interface derives directly from
 * IUnknown, so its members map to vtable slots in declaration order. Each method returns void, so
 * the runtime turns any failing HRESULT into an exception instead of returning it. Strings cross
 * as null-terminated UTF-16, and interface parameters are wrapped in runtime-callable wrappers.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace RSProj
{
    /// <summary>
    /// The Guid is the interface identifier the runtime passes to QueryInterface, so it must match
    /// the native definition exactly. Reordering, inserting or removing members shifts every later
    /// vtable slot and makes calls land on the wrong native method.
    /// </summary>
    [ComImport, Guid("CF97C300-3920-11CF-B4B5-C46F03C10000"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IRSObjectSite
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        void CacheInterface([In][MarshalAs(UnmanagedType.IUnknown)] object pUnknown, [In] uint reserved);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void UncacheInterface();

        /// <summary>
        /// The storage comes back as a raw interface pointer rather than a wrapper, so the caller
        /// owns that reference. It must either wrap it with Marshal.GetObjectForIUnknown or free it
        /// with Marshal.Release, because the runtime will not release it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void CreateStorage([In][MarshalAs(UnmanagedType.LPWStr)] string name, [In] uint flags, [In] ref Guid iid,
                           [Out] out IntPtr ppStore);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void OpenStorage([In][MarshalAs(UnmanagedType.LPWStr)] string name, [In] uint flags, [In] ref Guid iid,
                         [Out] out IntPtr ppStore);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetProject([MarshalAs(UnmanagedType.Interface)] out IRSProject ppProject);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetObjectInfo([In] uint reserved, [Out] out RSOBJECTINFO info);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetObjectInfo([In] uint reserved, [In] ref RSOBJECTCLIENTINFO info);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void Commit([In][MarshalAs(UnmanagedType.IUnknown)] object pObject);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void Refresh([In][MarshalAs(UnmanagedType.IUnknown)] object pObject);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetFileName([In][MarshalAs(UnmanagedType.LPWStr)] string szExtension,
                         [In][MarshalAs(UnmanagedType.LPWStr)] string szPath);

        /// <summary>
        /// The callee writes into the StringBuilder's buffer, so the caller must give it a capacity
        /// of at least length characters and pass that same size.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetFileName([In][MarshalAs(UnmanagedType.LPWStr)] string szExtension,
                         [Out][MarshalAs(UnmanagedType.LPWStr)] System.Text.StringBuilder szPath, [In] uint length);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void ReleaseStorage();

        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetServerName([In] uint length, [Out] out ushort name);
    }


    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("74A6D8A0-F339-11CE-B4B5-C46F03C10000")]
    public interface IRSServiceProvider
    {
        /// <summary>
        /// The credentials structure is passed by reference as a pointer. The uint written back is
        /// a client id, the same type the clientid parameters of RemoveClient and BindToService
        /// take.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void AddClient([In] ref _RSCLIENT_CREDENTIALS pCredentials, [Out] out uint pdwClientID);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void RemoveClient([In] uint clientid);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void EnumServices([MarshalAs(UnmanagedType.Interface)] out IEnumGUID ppenum);

        /// <summary>
        /// The service is identified by the Guid passed by reference. The result arrives as a plain
        /// IUnknown wrapper that the caller must cast to the interface it expects.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void BindToService([In] ref Guid service, [In] uint clientid, [In] ref _BYTE_BLOB initData,
                           [MarshalAs(UnmanagedType.IUnknown)] out object ppService);
    }


    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("B9B2EF80-2983-11CF-B4B5-C46F03C10000")]
    public interface IRSPersistProject
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetClassID(out Guid pClassID);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void IsDirty();

        /// <summary>
        /// The site is typed only as IUnknown, so any COM object can be passed and the callee
        /// queries it for what it needs.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void InitNew([In][MarshalAs(UnmanagedType.Interface)] IRSProject pProject,
                     [In][MarshalAs(UnmanagedType.IUnknown)] object pSite, [In] uint id);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void Load([In][MarshalAs(UnmanagedType.Interface)] IRSProject pProject,
                  [In][MarshalAs(UnmanagedType.IUnknown)] object pSite, [In] uint id, [In] int reload);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void Save();

        [MethodImpl(MethodImplOptions.InternalCall)]
        void Remove([In] int test);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void ChangeOID([In] uint id);
    }


    [ComImport, Guid("7AAF049C-51F3-11D0-AD4B-00C04FD915B9"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IRSServiceControl
    {
        /// <summary>
        /// The service site arrives as an interface wrapper that the callee can keep and call
        /// later.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Loading([In][MarshalAs(UnmanagedType.Interface)] IRSServiceSite pServer);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void BindTo([In] uint clientid, [In] ref _BYTE_BLOB initData,
                    [MarshalAs(UnmanagedType.IUnknown)] out object pUnkown);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void Shutdown();
    }
}
