using RSEDS;
using System;

namespace CatalogDatabase
{
    /// <summary>
    /// 
    /// This interface provides the database CIP identity-related property. It is 
    /// analogous to the Connection Manager's IRACIPIdentity interface. The main difference is that the 
    /// IRACIPIdentityAdapter interface obtains the device information from the DeviceLibrary database,
    /// while the IRACIPIdentity object obtains the information from the ODBC. 
    /// 
    /// </summary>
    public interface IRACIPIdentityAdapter : IDisposable
    {
        /// <summary>
        /// Retreives a text-based representation of the input CIP VendorID.
        /// </summary>
        /// <param name="ushVendorID">The CIP VendorID of the device.</param>
        /// <param name="sVendorName">An output, the text-based representation of the VendorID.</param>
        uint GetCIPVendorString(ushort ushVendorID, out string sVendorName);

        /// <summary>
        /// Returns a struct with string representations of the numbers that were given.
        /// </summary>
        /// <param name="identity">The identifying information of the device.</param>
        /// <returns>A struct with string representations of the VendorID, ProductType, and the given product code</returns>
        CIPKeyStrings GetCIPStrings(CIPKey identity);

        /// <summary>
        /// We need to expose this so that we can do device catalog number searching which requires
        /// access to the EDS manager.
        /// </summary>
        IEDSManager7 EdsManager { get; }
    }

}
