/*
 * Lists the result codes the catalog classes attach to CatalogDatabaseException, such as the
 * PORT_NOT_FOUND and FAILED_TO_INSTANTIATE codes thrown in ModuleCacheInfo and EDSAdapter. The
 * values follow the HRESULT layout: the top bit marks failure, so E_ codes are negative when read
 * as int and S_ codes are not. Each literal is cast with unchecked because values such as
 * 0x8004F200 exceed int.MaxValue. S_UNKNOWN_VENDOR_NAME shares its low bits with
 * E_PORT_NUMBER_HAS_PORT_TYPE_ALREADY and differs only in the severity bit, so the two stay
 * distinct.
 */
namespace CatalogDatabase
{
    /// <summary>
    /// HRESULTs associated CatalogDatabase namespace.
    /// </summary>
    public enum CatalogDatabaseHRESULT 
    {
        /// <value> Method Successful. </value>
        S_OK = unchecked((int)0x00000000),

        /// <value> Method partially successful. </value>
        S_FALSE = unchecked((int)0x00000001),

        /// <value> Failed to instantiate one of the adapters. </value>
        E_FAILED_TO_INSTANTIATE = unchecked((int)0x8004F200),

        /// <value> Need to call Initialize() api with localeID. </value>
        E_NOT_INITIALIZED = unchecked((int)0x8004F201),

        /// <value> Invalid Major Revision. </value>
        E_INVALID_MAJOR_REVISION = unchecked((int)0x8004F202),

        /// <value> Port Number does not exist for this device </value>
        E_PORT_NUMBER_NOT_FOUND = unchecked((int)0x8004F203),

        /// <value> Requested attribute not supported. </value>
        E_ATTRIBUTE_NOT_SUPPORTED = unchecked((int)0x8004F204),

        /// <value> No Device Adapter found with the given vendor ID, product type and product code. </value>
        E_DEVICE_NOT_FOUND = unchecked((int)0x8004F205),

        /// <value> Base address corresponding to the requested port sub-type item was not found. </value>
        E_PORT_NOT_FOUND = unchecked((int)0x8004F206),
        
        /// <value> Bad device adapter type was passed into the Catalog Database manager. </value>
        E_BAD_DEVICE_ADAPTER = unchecked((int)0x8004F207),

        /// <value> Invalid Minor Revision. </value>
        E_INVALID_MINOR_REVISION = unchecked((int)0x8004F208),

        /// <value> Port number has a port type already. </value>
        E_PORT_NUMBER_HAS_PORT_TYPE_ALREADY = unchecked((int)0x8004F209),

        /// <value> Cannot print unknown vendor name. </value>
        S_UNKNOWN_VENDOR_NAME = unchecked((int)0x0004F209),
        
        /// <value> Cannot retrive upstream bus base address. </value>
        S_UPSTREAM_BUS_ADDRESS_NOT_AVAILABLE = unchecked((int)0x0004F20A),
        
        /// <value> Cannot retrive downstream bus base address. </value>
        S_DOWNSTREAM_BUS_ADDRESS_NOT_AVAILABLE = unchecked ((int)0x0004F20B),
        
        /// <value> Extended property node does not exist. </value>
        E_EXTENDED_PROPERTY_NOT_FOUND = unchecked((int)0x8004F02C),
        
        /// <summary>
        /// The standard Windows code for an invalid argument, outside the catalog's own 0x8004F2xx
        /// range.
        /// </summary>
        E_INVALIDARG = unchecked((int)0x80070057),
        
        /// <summary>
        /// The standard COM event code for all subscribers failing.
        /// </summary>
        EVENT_E_ALL_SUBSCRIBERS_FAILED = unchecked((int)0x80040201),
        /// <summary>
        /// The generic standard failure code.
        /// </summary>
        E_FAIL = unchecked((int)0x80004005),        
    }
}
