/*
 * Resolves CIP identity numbers to their catalog strings for COM clients by forwarding to the
 * identity adapter taken from the database at construction. Each method checks that the database
 * and the adapter are present. Errors are recorded in the shared error singleton and, instead of
 * being rethrown, are reported as an HRESULT or a null string. The object holds only references,
 * which Dispose clears.
 */
using System;
using CatalogDatabase;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace QuanoDor
{
    /// <summary>
    /// This class implements the RACIPIdentity interface object
    /// </summary>
    internal class RACIPIdentity : IRACIPIdentity2_1
    {
        #region Private Members

        private IRADatabase m_Database;
        private IRACIPIdentityAdapter m_CIPIdentityAdapter = null;
        #endregion

        #region Internal Constructors

        /// <summary>
        /// Constructs a RACIPIdentity interface instance
        /// </summary>
        /// <param name="database"></param>
        public RACIPIdentity(IRADatabase database)
        {
            try
            {
                this.m_Database = database;
                // The adapter reference is read once here and cached for every later call.
                this.m_CIPIdentityAdapter = this.m_Database.CIPIdentityAdapter;
                this.Validate();
            }
            catch (Exception e)
            {
                // The error is recorded but not rethrown, so construction always succeeds and a
                // missing adapter shows up only when a method is called.
                CatalogErrorInfo2 LastError = new QuanoDor.CatalogErrorInfo2(e);
            }
        }
        #endregion

        #region Destructors
        ~RACIPIdentity()
        {
            this.Dispose(false);
        }

        /// <summary>
        /// Disposes the class
        /// </summary>
        /// <param name="disposing"></param>
        protected void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.m_Database = null;

                this.m_CIPIdentityAdapter = null;
            }
        }

        /// <summary>
        /// Disposes object if managed
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Gets the Vendor CIP string with a given vendor ID
        /// </summary>
        /// <param name="ushVendorID"></param>
        /// <param name="sVendorName"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.PreserveSig)]
        public uint GetCIPVendorString(UInt16 ushVendorID, out string sVendorName)
        {
            // The out value is set to null first so it is defined on the failure path.
            sVendorName = null;
            try
            {
                this.Validate();
            }
            catch
            {
                // With PreserveSig the HRESULT is the return value, so a missing adapter is
                // reported as E_FAIL instead of an exception, and nothing is recorded in the error
                // singleton.
                return unchecked((UInt32)CatalogDatabaseHRESULT.E_FAIL);
            }


            // The adapter's status code and vendor name are passed back unchanged; this call sits
            // outside the try.
            return this.m_CIPIdentityAdapter.GetCIPVendorString(ushVendorID, out sVendorName);
        }

        /// <summary>
        /// Gets the product type CIP string with a given vendor ID and product type
        /// </summary>
        /// <param name="ushVendorID"></param>
        /// <param name="ushProductType"></param>
        /// <returns></returns>
        public string GetProductTypeString(UInt16 ushVendorID, UInt16 ushProductType)
        {
            try
            {
                this.Validate();
                // Define CIP identity
                CatalogDatabase.CIPKey CIPIdentity = new CatalogDatabase.CIPKey();
                CIPIdentity.VendorID = ushVendorID;
                CIPIdentity.ProductType = ushProductType;
                // Product code and revisions are zeroed so the lookup key names only the vendor
                // and type; only the ProductType string of the result is used.
                CIPIdentity.ProductCode = 0;
                CIPIdentity.MajorRev = 0;
                CIPIdentity.MinorRev = 0;
                // Get the item CIP substrings
                CatalogDatabase.CIPKeyStrings CIPStrings =
                    this.m_CIPIdentityAdapter.GetCIPStrings(CIPIdentity);
                return CIPStrings.ProductType;
            }
            catch (Exception e)
            {
                // Errors, including a failed Validate, are recorded, and the method returns null
                // instead of throwing.
                CatalogErrorInfo2 LastError = new QuanoDor.CatalogErrorInfo2(e);
            }

            return null;
        }

        /// <summary>
        /// Gets the product code CIP string with a given vendor ID, product type, and product code
        /// </summary>
        /// <param name="ushVendorID"></param>
        /// <param name="ushProductType"></param>
        /// <param name="ushProductCode"></param>
        /// <returns></returns>
        public string GetProductCodeString(UInt16 ushVendorID, UInt16 ushProductType, UInt16 ushProductCode)
        {
            try
            {
                this.Validate();
                // Define CIP identity
                CatalogDatabase.CIPKey CIPIdentity = new CatalogDatabase.CIPKey();
                CIPIdentity.VendorID = ushVendorID;
                CIPIdentity.ProductType = ushProductType;
                // Only vendor, type and code are assigned here, and only the ProductCode string of
                // the result is returned.
                CIPIdentity.ProductCode = ushProductCode;
                // Get the item CIP substrings
                CatalogDatabase.CIPKeyStrings CIPStrings =
                    this.m_CIPIdentityAdapter.GetCIPStrings(CIPIdentity);
                return CIPStrings.ProductCode;
            }
            catch (Exception e)
            {
                CatalogErrorInfo2 LastError = new QuanoDor.CatalogErrorInfo2(e);
            }

            return null;
        }
        #endregion

        #region Private methods

        /// <summary>
        /// Validates the object
        /// </summary>
        private void Validate()
        {
            if (this.m_Database == null || (this.m_CIPIdentityAdapter == null))
            {
                // The message is a fixed English literal, since this class holds no resource
                // manager.
                throw new CatalogDatabaseException("Failed to instantiate interfaces", CatalogDatabaseHRESULT.E_FAIL);
            }
        }
        #endregion
    }
}
