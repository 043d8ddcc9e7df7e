using System;
using System.Runtime.InteropServices;

namespace QuanoDor
{
    // The CIP identity strings of a vendor ID, product type and product code (RACIPIdentity).
    [ComVisible(true), Guid("6D2B9E41-3C7A-4F05-A8D6-2E9C1B7F4A60"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IRACIPIdentity2
    {
        // Returns the HRESULT itself: S_OK, or a failure/status code with a null or "Unknown" name.
        [DispId(1), PreserveSig]
        uint GetCIPVendorString(ushort ushVendorID, out string sVendorName);

        [DispId(2)]
        string GetProductTypeString(ushort ushVendorID, ushort ushProductType);

        [DispId(3)]
        string GetProductCodeString(ushort ushVendorID, ushort ushProductType, ushort ushProductCode);
    }

    // Second version: the same strings, and disposable.
    [ComVisible(true), Guid("9A4E0C73-58B1-4E2D-B3F7-0D6A2C8E5B94"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IRACIPIdentity2_1 : IRACIPIdentity2, IDisposable
    {
    }
}
