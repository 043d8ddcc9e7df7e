/*
 * Turns CIP identity numbers into their names for the catalog. The names come from the EDS
 * manager's device library: the vendor name (VendName) and product type name (ProdTypeStr) of the
 * first registered EDS file with that vendor ID or product type. A number no file names is
 * reported as "Unknown"; for a vendor the status S_UNKNOWN_VENDOR_NAME says so. The adapter owns
 * the EDS manager, which EDSAdapter takes from EdsManager.
 */
using System;
using RSEDS;

namespace CatalogDatabase
{
    /// <summary>
    /// IRACIPIdentityAdapter over the EDS manager of the device library.
    /// </summary>
    internal sealed class RACIPIdentityAdapter : IRACIPIdentityAdapter
    {
        private IEDSManager7 m_EDSManager = new EDSManagerClass();

        public IEDSManager7 EdsManager
        {
            get { return m_EDSManager; }
        }

        public uint GetCIPVendorString(ushort ushVendorID, out string sVendorName)
        {
            sVendorName = FindDeviceString(key => key.Vendor == ushVendorID, EDSPROPERTY.IPROPERTY_VENDORNAME);
            if (sVendorName != null)
                return (uint)CatalogDatabaseHRESULT.S_OK;
            sVendorName = "Unknown";
            return (uint)CatalogDatabaseHRESULT.S_UNKNOWN_VENDOR_NAME;
        }

        public CIPKeyStrings GetCIPStrings(CIPKey identity)
        {
            CIPKeyStrings strings = new CIPKeyStrings();
            string vendorName;
            GetCIPVendorString(identity.VendorID, out vendorName);
            strings.VendorID = vendorName;
            strings.ProductType = FindDeviceString(key => key.productType == identity.ProductType, EDSPROPERTY.IPROPERTY_PRODTYPESTR) ?? "Unknown";
            strings.ProductCode = identity.ProductCode.ToString();
            return strings;
        }

        // The first non-empty value of the property among the registered EDS devices that match.
        private string FindDeviceString(Predicate<ASAKeyObject> match, EDSPROPERTY property)
        {
            ASAKeyObject[] keys;
            m_EDSManager.QueryKeys3(false, new ASAKEY(), "", out keys);
            foreach (ASAKeyObject key in keys)
            {
                if (!match(key))
                    continue;
                ASAKEY asaKey = CatalogDatabaseUtility.CipKey2ASAKey(new CIPKey(key), null);
                string value = CatalogDatabaseUtility.GetEDSProperty(ref m_EDSManager, ref asaKey, property);
                if (value.Length > 0)
                    return value;
            }
            return null;
        }

        public void Dispose()
        {
            m_EDSManager = null;
        }
    }
}
