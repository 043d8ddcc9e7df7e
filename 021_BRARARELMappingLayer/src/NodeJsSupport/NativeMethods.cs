using System;
using System.Runtime.InteropServices;
using System.Security.Permissions;

namespace BRARAREL.MappingLayer.NodeJsSupport
{
    internal static class NativeMethods
    {
        [DllImport ("libnode.dll", EntryPoint = "?Start@node@@YAHHQAPAD@Z", CallingConvention = CallingConvention.Cdecl)]
        [DefaultDllImportSearchPaths (DllImportSearchPath.UserDirectories)]
        internal static extern int NodeStartx86 (Int32 argc, String[] argv);

        [DllImport ("libnode.dll", EntryPoint = "?Start@node@@YAHHQEAPEAD@Z", CallingConvention = CallingConvention.Cdecl)]
        [DefaultDllImportSearchPaths (DllImportSearchPath.UserDirectories)]
        internal static extern int NodeStartx64 (Int32 argc, String[] argv);

        [DllImport ("kernel32.dll", EntryPoint = "LoadLibraryW", CharSet = CharSet.Unicode, BestFitMapping = false)]
        [DefaultDllImportSearchPaths (DllImportSearchPath.UserDirectories)]
        internal static extern int LoadLibrary ([MarshalAs (UnmanagedType.LPWStr)] String lpLibFileName);
    }
}
