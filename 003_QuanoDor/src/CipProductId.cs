/*
 * Holds the vendor, product type and product code that identify a CIP device, together with a set
 * of upper-case hardware series letters. The three numbers are fixed at construction and decide
 * ordering, equality and hashing; the series set is kept apart and plays no part in any of them.
 * Ordering compares vendor first, then product type, then product code. The static Compare, the
 * operators and Equals all route through CompareTo(CipProductId), so changing that method changes
 * every comparison at once. Null sorts below any instance.
 */
namespace QuanoDor {
    using System;
    using System.Collections.Generic;
    using System.Globalization;

    /// <summary>
    /// Uniquely identifies a CIP device on CIP networks.
    /// </summary>
    /// <remarks>
    /// This class is not CLS compliant. We need to use an unsigned type instead of a signed
    /// integer.
    /// </remarks>
    [CLSCompliant(false)]
    public class CipProductId : IComparable, IComparable<CipProductId> {
        /// <summary>
        /// These three fields are written only in the constructor, so an instance's ordering and
        /// hash never change after it is built.
        /// </summary>
        private UInt16 vendorId;
        private UInt16 productType;
        private UInt16 productCode;

        /// <summary>
        /// A hack value used to identify vendors, product types and product codes that Fenlevio
        /// does not care about.
        /// </summary>
        private const byte dontCare = 0;

        /// <summary>
        /// A list of hardware series for the device.
        /// </summary>
        private SortedList<char, byte> hardwareSeries = new SortedList<char, byte>();

        /// <summary>
        /// The unique ID of the device's vendor.
        /// </summary>
        public UInt16 VendorId {
            get { return this.vendorId; }
        }

        /// <summary>
        /// The unique ID of the device's type for a given product type.
        /// </summary>
        public UInt16 ProductType {
            get { return this.productType; }
        }

        /// <summary>
        /// The unique ID of the product code for a given product type.
        /// </summary>
        public UInt16 ProductCode {
            get { return this.productCode; }
        }

        /// <summary>
        /// The array of device hardware revision/series.
        /// </summary>
        public IList<char> SeriesList {
            // Exposes the sorted keys of hardwareSeries, so letters come back in ascending order
            // whatever order they were added in; the byte values stored alongside are never read.
            get { return this.hardwareSeries.Keys; }
        }

        /// <summary>
        /// Initializes an instance of the <see cref="T:CipProductId"/> class.
        /// </summary>
        /// <param name="vendorId">The unique ID of the device's vendor.</param>
        /// <param name="productType">The unique ID of the device's type for a
        /// given product type.</param>
        /// <param name="productCode">The unique ID for the product code for a
        /// given product type.</param>
        public CipProductId(UInt16 vendorId, UInt16 productType, UInt16 productCode) {
            // A zero vendor ID is always rejected, before any other check.
            if (vendorId == 0) {
                throw new ArgumentOutOfRangeException("vendorId");
            }

            // A zero product code is rejected except for vendor 0xFFFC, the one vendor the
            // constructor lets through with product code 0. Product type 0 is accepted for every
            // vendor. For example (1, 12, 0) throws on productCode, while (0xFFFC, 12, 0) is
            // built.
            if ((vendorId != 0xFFFC) && (productCode == 0)) {
                throw new ArgumentOutOfRangeException("productCode");
            }

            this.vendorId = vendorId;
            this.productType = productType;
            this.productCode = productCode;
        }

        /// <summary>
        /// Adds a hardware series to the existing list.
        /// </summary>
        /// <param name="series">The series letter to add to the existing list.
        /// </param>
        /// <returns>Returns true if the series was added, otherwise, returns false
        /// since the list already contains the series.</returns>
        /// <exception cref="T:System.ArgumentOutOfRangeException">Thrown if the given.
        /// series is not a letter.</exception>
        public bool AddHardwareSeries(char series) {
            // The series code has to be a letter. In the CIP Registry it states that
            // band letters can be used. I don't know of any device that uses
            // band letters at the moment, so for now, only alphabetical
            // characters are valid.
            if (!Char.IsLetter(series)) {
                // The letter check runs before upper-casing, so any Unicode letter passes, not
                // only A to Z.
                throw new ArgumentOutOfRangeException("series", 
                    "Parameter must be a letter.");
            }

            // Convert the series to uppercase
            series = Char.ToUpper(series, CultureInfo.InvariantCulture);

            // Make sure series doesn't already exist
            if (!this.hardwareSeries.Keys.Contains(series)) {
                // Upper-casing with the invariant culture first makes 'b' and 'B' the same key:
                // adding 'b' and then 'B' returns true and then false and leaves one entry. The
                // stored value is always the constant dontCare and is never read back.
                this.hardwareSeries.Add(series, dontCare);
                return true;
            }

            return false;
        }

        #region IComparable Members

        /// <summary>
        /// Compares this instance to a specified object and returns an indication of
        /// their relative values. This method is the <see cref="T:System.IComparable"/>
        /// implementation.
        /// </summary>
        /// <param name="obj">A <see cref="T:CipProductId"/> object to compare.</param>
        /// <returns>A signed number indicating the relative values of this instance and the 
        /// <i>obj</i> parameter. 
        /// 
        /// Returns less than zero if this instance is less than <i>obj</i>, zero
        /// if this instance is equal to <i>obj</i>, or greater than zero if
        /// this instance is greater than <i>obj</i>. 
        /// 
        /// If <i>obj</i> is a null reference (Nothing in Visual Basic), then this method 
        /// returns a value greater than zero.</returns>
        /// <exception cref="T:System.ArgumentException"><i>obj</i> is not the same
        /// reference type as this instance.</exception>
        public virtual int CompareTo(object obj) {
            // Null sorts below every instance, matching the typed overload.
            if (obj == null) {
                return 1;
            }

            CipProductId compareObj = obj as CipProductId;
            if (compareObj == null) {
                // Any non-null object that is not a CipProductId, such as a string, throws here
                // instead of getting an order.
                throw new ArgumentException(
                    "A CipProductId object is required for comparison.", "obj");
            }

            // The argument is typed CipProductId at this point, so this calls the typed overload
            // and not this method again.
            return this.CompareTo(compareObj);
        }
        #endregion

        #region IComparable<CipProductId> Members

        /// <summary>
        /// Compares two instances of this class.
        /// </summary>
        /// <param name="left">The left hand operand.</param>
        /// <param name="right">The right hand operand.</param>
        /// <returns>0 if left == right, less than 0 if left &lt; right,
        /// greater than 0 if left &gt; right.</returns>
        public static int Compare(CipProductId left, CipProductId right) {
            // Handle null values
            if (ReferenceEquals(left, right)) {
                // Two nulls, or the same reference twice, compare equal without touching either
                // object.
                return 0;
            }

            if (left == null) {
                // Only left can be null here, so null sorts first; a null right is handled inside
                // CompareTo, which returns 1.
                return -1;
            }

            return left.CompareTo(right);
        }

        /// <summary>
        /// Compares this instance to a specified instance of this class.
        /// </summary>
        /// <param name="other">A <see cref="T:CipProductId"/> object to compare.</param>
        /// <returns>0 if this == <i>other</i>, less than 0 if
        /// this &lt; <i>other</i>, greater than 0 if this &gt; <i>other</i></returns>
        public int CompareTo(CipProductId other) {
            if (other == null) {
                return 1;
            }

            // Vendor ID
            if (other.VendorId != this.VendorId) {
                // Vendor decides the order whenever it differs, so (1, 99, 99) sorts before (2, 1,
                // 1).
                if (this.VendorId < other.VendorId) {
                    return -1;
                }

                return 1;
            }

            // Product Type
            if (other.ProductType != this.ProductType) {
                if (this.ProductType < other.ProductType) {
                    return -1;
                }

                return 1;
            }

            // Product Code
            if (other.ProductCode != this.ProductCode) {
                if (this.ProductCode < other.ProductCode) {
                    return -1;
                }

                return 1;
            }

            // All three numbers match. The hardware series are never looked at, so IDs with
            // different series compare equal.
            return 0;
        }
        #endregion

        /// <summary>
        /// Returns a value indicating whether two specified instances are equal.
        /// </summary>
        /// <param name="obj">An object to compare to this instance.</param>
        /// <returns>True if all parameters match, false otherwise.</returns>
        public override bool Equals(object obj) {
            if (obj == null) {
                return false;
            }

            CipProductId compareObj = obj as CipProductId;
            // An object of another type becomes null through as, and CompareTo(null) returns 1, so
            // Equals returns false instead of throwing as CompareTo(object) would.
            return (this.CompareTo(compareObj) == 0);
        }

        /// <summary>
        /// Gets a unique hash code for the current instance.
        /// </summary>
        /// <returns>An integer that serves as this instances hash code.</returns>
        public override int GetHashCode() {
            // Combines the same three fields that Equals compares, so equal IDs always hash the
            // same. For vendor 1, type 12, code 5 the hash is 1,000,000 + 12,000 + 5 = 1,012,005.
            // Distinct IDs can still share a hash value.
            return (this.VendorId * 1000000) + (this.ProductType * 1000) +
                this.ProductCode;
        }

        /// <summary>
        /// Determines if the left parameter has the same value as the right.
        /// </summary>
        /// <param name="left">Left parameter.</param>
        /// <param name="right">Right parameter.</param>
        /// <returns>True if left equals right, false otherwise.</returns>
        public static bool operator ==(CipProductId left, CipProductId right) {
            if ((object)left == null) {
                // The cast to object keeps this operator from calling itself. Two nulls are equal;
                // null against an instance is not.
                return ((object)right == null);
            }

            // Equals is virtual, so when left is a CipProductInstanceId its override decides, and
            // the revisions are included.
            return left.Equals(right);
        }

        /// <summary>
        /// Determines if the left parameter does not have the same value as the
        /// right parameter.
        /// </summary>
        /// <param name="left">Left parameter.</param>
        /// <param name="right">Right parameter.</param>
        /// <returns>True if left is not equal to right, false otherwise.</returns>
        public static bool operator !=(CipProductId left, CipProductId right) {
            return !(left == right);
        }

        /// <summary>
        /// Returns a value indicating whether the value of left is less than the
        /// value of right.
        /// </summary>
        /// <param name="left">Left parameter.</param>
        /// <param name="right">Right parameter.</param>
        /// <returns>True if left is less than right, false otherwise.</returns>
        public static bool operator <(CipProductId left, CipProductId right) {
            // Goes through the static Compare, so a null left operand yields -1 instead of a
            // NullReferenceException.
            return (CipProductId.Compare(left, right) < 0);
        }

        /// <summary>
        /// Returns a value indicating whether the value of left is greater than the
        /// value of right.
        /// </summary>
        /// <param name="left">Left parameter.</param>
        /// <param name="right">Right parameter.</param>
        /// <returns>True if left is greater than right, false otherwise.</returns>
        public static bool operator >(CipProductId left, CipProductId right) {
            return (CipProductId.Compare(left, right) > 0);
        }
    }
}
