/*
 * Holds the three display strings that IRACIPIdentityAdapter.GetCIPStrings returns for a CIPKey,
 * one property per identity number. It is a plain value type, so each copy is independent and a
 * default instance has all three strings null.
 */
using System;

namespace CatalogDatabase
{
    /// <summary>
    /// This struct is used by the GetCIPStrings method of IRADeviceAdapter. It contains the 
    /// string versions of the CIPKey members given to the GetCIPStrings method to help
    /// developers associate numbers with their CIP counterpart. 
    /// </summary>
    public struct CIPKeyStrings
    {
        /// <summary>
        /// Backing field for VendorID; the setter stores whatever it is given without checks, so
        /// null or empty values survive unchanged.
        /// </summary>
        private string m_VendorID;
        /// <value>
        /// A string with the vendor string version of the vendorID key given to the GetCIPStrings method. An example would be 
        /// "Vendor Name (1)". "Unknown" indicates that the integer value could not be converted to a CIP Vendor string.
        /// </value>
        public string VendorID
        {
            get
            {
                return m_VendorID;
            }
            set
            {
                m_VendorID = value;
            }
        }

        /// <summary>
        /// Backing field for ProductType, stored as given, like VendorID.
        /// </summary>
        private string m_ProductType;
        /// <value>
        /// A string with the product type string version of the productType key given to the GetCIPStrings method.
        /// An example would be "Communication Adapter (12)". "Unknown" indicates that the integer value could not 
        /// be converted to a CIP Product Type string.
        /// </value>
        public string ProductType
        {
            get
            {
                return m_ProductType;
            }
            set
            {
                m_ProductType = value;
            }
        }

        /// <summary>
        /// Backing field for ProductCode, stored as given, like the other two.
        /// </summary>
        private string m_ProductCode;
        /// <value>
        /// A string with the product code string version of the productCode key given to the GetCIPStrings method. This string is 
        /// not looked up like VendorID and ProductType, instead it merely holds the value of the productCode key that was given to the
        /// GetCIPStrings method for consistency.
        /// </value>
        public string ProductCode
        {
            get
            {
                return m_ProductCode;
            }
            set
            {
                m_ProductCode = value;
            }
        }
    }

}
