/*
 * Exposes error details to COM clients as a dual interface of four read-only properties whose
 * names and types mirror System.Exception's Data, HelpLink, Source and Message.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace QuanoDor {
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [Guid("8BF1CD43-6C95-41F1-94A9-4A92289351B5")]
    public interface IRADeviceCatalogErrorInfo2 {
        /* properties */
        [DispId(1)]
        IDictionary Data { get; }

        [DispId(2)]
        string HelpLink { get; }

        [DispId(3)]
        string Source { get; }

        [DispId(4)]
        string Message { get; }
    }
}
