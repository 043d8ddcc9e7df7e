using System;
using System.Runtime.InteropServices;

namespace BRARAREL.MappingLayer.Clipboard
{
    /// <summary>
    /// Contains the Native methods required by the application.  If the DllImport attributes are being missed,
    /// please double check the spelling/capitalisation of the class and method names.
    /// </summary>
    [CLSCompliant (false)]
    static class NativeMethods
    {
        [DllImport ("User32.dll", SetLastError = true)]
        [DefaultDllImportSearchPaths (DllImportSearchPath.UserDirectories)]
        internal static extern bool AddClipboardFormatListener (IntPtr hWnd);

        [DllImport ("User32.dll", CharSet = CharSet.Auto)]
        [DefaultDllImportSearchPaths (DllImportSearchPath.UserDirectories)]
        internal static extern bool RemoveClipboardFormatListener (IntPtr hWnd);
    }
}
