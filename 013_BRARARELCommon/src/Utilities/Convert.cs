using System;
using System.Runtime.InteropServices;

namespace BRARAREL.Common.Utilities
{
    public static class Convert
    {
        /// <summary>
        /// Returns the COM object behind an interface pointer handed over by the host.
        /// </summary>
        public static object GetObjFromPtr(IntPtr pointer)
        {
            return Marshal.GetObjectForIUnknown(pointer);
        }
    }
}
