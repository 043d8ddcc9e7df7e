/*
 * Identifies a device by vendor ID, product type, product code and major and minor revision. These
 * are the five values EDSAdapter copies out of each EDS manager key before converting them with
 * CatalogDatabaseUtility.CIPKey2Int64Key for the ModulesInDB dictionary. As a struct it is copied
 * on assignment, so changing a copy's MajorRev, as AddDevices does, leaves the caller's key
 * untouched.
 */
using RSEDS;
using System.Runtime.InteropServices;

namespace CatalogDatabase
{
    /// <summary>
    /// Struct used by CatalogDatabaseUtility to identify devices.
    /// </summary>
    public struct CIPKey
    {
        #region Inherited types
        /// <summary>
        /// Sets all five fields directly, as a struct constructor must before it returns.
        /// </summary>
        public CIPKey(ushort vendorID, ushort productType, ushort productCode, byte majorRev, byte minorRev)
        {
            _VendorID = vendorID;
            _ProductType = productType;
            _ProductCode = productCode;
            _MajorRev = majorRev;
            _MinorRev = minorRev;
        }

        /// <summary>
        /// The casts narrow the key object's fields to 16 and 8 bits. In an unchecked context, the
        /// C# default, a value too large for the target keeps only its low bits, so a revision of
        /// 257 would become 1.
        /// </summary>
        public CIPKey(ASAKeyObject asaKeyObj)
        {
            _VendorID = (ushort)asaKeyObj.Vendor;
            _ProductType = (ushort)asaKeyObj.productType;
            _ProductCode = (ushort)asaKeyObj.productCode;
            _MajorRev = (byte)asaKeyObj.MajorRev;
            _MinorRev = (byte)asaKeyObj.MinorRev;
        }

        public ushort VendorID
        {
            get
            {
                return _VendorID;
            }
            set
            {
                _VendorID = value;
            }
        }

        public ushort ProductType
        {
            get
            {
                return _ProductType;
            }
            set
            {
                _ProductType = value;
            }
        }

        public ushort ProductCode
        {
            get
            {
                return _ProductCode;
            }
            set
            {
                _ProductCode = value;
            }
        }

        public byte MajorRev
        {
            get
            {
                return _MajorRev;
            }
            set
            {
                _MajorRev = value;
            }
        }

        public byte MinorRev
        {
            get
            {
                return _MinorRev;
            }
            set
            {
                _MinorRev = value;
            }
        }

        /// <summary>
        /// The backing fields carry ComVisible(false); callers reach the values through the
        /// properties above.
        /// </summary>
        [ComVisible(false)]
        private ushort _VendorID;

        [ComVisible(false)]
        private ushort _ProductType;

        [ComVisible(false)]
        private ushort _ProductCode;

        [ComVisible(false)]
        private byte _MajorRev;

        [ComVisible(false)]
        private byte _MinorRev;
        #endregion
    }
}
