/*
 * Extends the device identity with a major and a minor revision, so the same product at different
 * revisions orders and compares as distinct. The typed CompareTo first asks the base comparison
 * about vendor, type and code, and it looks at the revisions only when those tie. Equals, the
 * operators and the static Compare all lead back to it. The second constructor copies the five
 * values from a CIPKey, and the base constructor's checks on vendor and product code apply to both
 * construction paths.
 */
namespace QuanoDor {
    using System;
    using CatalogDatabase;

    /// <summary>
    /// Uniquely identifies a CIP object instance on CIP networks.
    /// </summary>
    [CLSCompliant(false)]
    public class CipProductInstanceId : CipProductId, IComparable<CipProductInstanceId> {
        /// <summary>
        /// The major revision of the device.
        /// </summary>
        private byte majorRevision;
        
        /// <summary>
        /// The minor revision of the device.
        /// </summary>
        private byte minorRevision;

        /// <summary>
        /// The major revision of the device.
        /// </summary>
        public byte MajorRevision {
            get { return this.majorRevision; }
        }

        /// <summary>
        /// The minor revision of the device.
        /// </summary>
        public byte MinorRevision {
            get { return this.minorRevision; }
        }

        /// <summary>
        /// Initializes an instance of the <see cref="T:CipProductInstanceId"/> class.
        /// </summary>
        /// <param name="vendorId">The unique ID of the device's vendor.</param>
        /// <param name="productType">The unique ID of the device's type for a
        /// given product type.</param>
        /// <param name="productCode">The unique ID for the product code for a
        /// given product type.</param>
        /// <param name="majorRevision">The major revision for the device.</param>
        /// <param name="minorRevision">The minor revision code for the device.</param>
        public CipProductInstanceId(UInt16 vendorId, UInt16 productType,
            UInt16 productCode, byte majorRevision, byte minorRevision)
            : base(vendorId, productType, productCode) {

            // The revisions have no range check; any byte value, including 0, is accepted.
            this.majorRevision = majorRevision;
            this.minorRevision = minorRevision;
        }

        /// <summary>
        /// Initializes an instance of the <see cref="T:CipProductInstanceId"/> class.
        /// </summary>
        /// <param name="cipKey">A CIP object identifier structure.</param>
        public CipProductInstanceId(CIPKey cipKey)
            : base(cipKey.VendorID, cipKey.ProductType, cipKey.ProductCode) {
            
            // The CIPKey fields go through the base constructor first, so a key with vendor 0
            // throws before the revisions are copied.
            this.majorRevision = cipKey.MajorRev;
            this.minorRevision = cipKey.MinorRev;
        }

        #region IComparable Members

        /// <summary>
        /// Compares this instance to a specified object and returns an indication of
        /// their relative values.
        /// </summary>
        /// <param name="obj">A <see cref="T:CipProductInstanceId"/> object to compare.</param>
        /// <returns>A signed number indicating the relative values of this instance and the 
        /// <i>obj</i> parameter. This value is less than zero if this instance is less than
        /// <i>obj</i>, zero if this instance is equal to <i>obj</i>, or greater than zero if
        /// this instance is greater than <i>obj</i>. If <i>obj</i> is a null reference
        /// (Nothing in Visual Basic), then this method returns a value greater than zero.</returns>
        /// <exception cref="T:System.ArgumentException">value is not the same type
        /// as this instance.</exception>
        public override int CompareTo(object obj) {
            // Null sorts below every instance, as in the base class.
            if (obj == null) {
                return 1;
            }

            CipProductInstanceId CompareObj = obj as CipProductInstanceId;
            if (CompareObj == null) {
                // A plain CipProductId is rejected here, although the base CompareTo(object) would
                // accept it.
                throw new ArgumentException(
                    "A CipProductInstanceId object is required for comparison.", "obj");
            }

            // Calls the typed CipProductInstanceId overload.
            return this.CompareTo(CompareObj);
        }
        #endregion

        #region IComparable<CipProductInstanceId> Members

        /// <summary>
        /// Compares this instance to a specified instance of this class.
        /// </summary>
        /// <param name="other">A <see cref="T:CipProductInstanceId"/> object to compare.</param>
        /// <returns>0 if this == <i>other</i>, less than 0 if
        /// this &lt; <i>other</i>, greater than 0 if this &gt; <i>other</i></returns>
        public int CompareTo(CipProductInstanceId other) {
            // Calling base.CompareTo will check the null reference
            int Result = base.CompareTo(other);
            // The base result is returned directly when vendor, type or code differ, or when other
            // is null, for which the base returns 1. Only an exact tie on all three falls through
            // to the revisions.
            if (Result != 0) {
                return Result;
            }

            // Revisions
            if (other.MajorRevision != this.MajorRevision) {
                // Major revision outranks minor, so revision 2.0 sorts after 1.9.
                if (this.MajorRevision < other.MajorRevision) {
                    return -1;
                }

                return 1;
            }

            if (other.MinorRevision != this.MinorRevision) {
                if (this.MinorRevision < other.MinorRevision) {
                    return -1;
                }

                return 1;
            }

            // All five numbers match; the hardware series are still ignored.
            return 0;
        }

        /// <summary>
        /// Compares two instances of this class.
        /// </summary>
        /// <param name="left">The left hand operand.</param>
        /// <param name="right">The right hand operand.</param>
        /// <returns>0 if left == right, less than 0 if left &lt; right,
        /// greater than 0 if left &gt; right.</returns>
        public static int Compare(CipProductInstanceId left, CipProductInstanceId right) {
            // Handle null values
            if (ReferenceEquals(left, right)) {
                // Two nulls, or the same reference twice, compare equal without touching either
                // object.
                return 0;
            }

            // This == is the derived operator, which casts to object before testing for null.
            if (left == null) {
                return -1;
            }

            return left.CompareTo(right);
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

            CipProductInstanceId compareObj = obj as CipProductInstanceId;
            // A plain CipProductId becomes null here and compares as unequal, even when vendor,
            // type and code match.
            return (this.CompareTo(compareObj) == 0);
        }

        /// <summary>
        /// Gets a unique hash code for the current instance.
        /// </summary>
        /// <returns>An integer that serves as this instances hash code.</returns>
        public override int GetHashCode() {
            // Uses all five fields that Equals compares, so equal instance IDs hash the same. For
            // vendor 1, type 12, code 5 and revision 2.3 the hash is 1,000,000 + 12,000 + 500 + 20
            // + 3 = 1,012,523. Distinct IDs can share a hash value.
            return (this.VendorId * 1000000) + (this.ProductType * 1000) +
                (this.ProductCode * 100) + (this.majorRevision * 10) +
                this.MinorRevision;
        }

        /// <summary>
        /// Determines if the left parameter has the same value as the right.
        /// </summary>
        /// <param name="left">Left parameter.</param>
        /// <param name="right">Right parameter.</param>
        /// <returns>True if left equals right, false otherwise.</returns>
        public static bool operator ==(CipProductInstanceId left, CipProductInstanceId right) {
            // The cast to object keeps this operator from calling itself. Operator overloads bind
            // by static type, so these run only when both operands are typed CipProductInstanceId.
            // When the same objects are typed CipProductId, the base operator runs, and it still
            // reaches this class's Equals through virtual dispatch.
            if ((object)left == null) {
                return ((object)right == null);
            }

            return left.Equals(right);
        }

        /// <summary>
        /// Determines if the left parameter does not have the same value as the
        /// right parameter.
        /// </summary>
        /// <param name="left">Left parameter.</param>
        /// <param name="right">Right parameter.</param>
        /// <returns>True if left is not equal to right, false otherwise.</returns>
        public static bool operator !=(CipProductInstanceId left, CipProductInstanceId right) {
            return !(left == right);
        }

        /// <summary>
        /// Returns a value indicating whether the value of left is less than the
        /// value of right.
        /// </summary>
        /// <param name="left">Left parameter.</param>
        /// <param name="right">Right parameter.</param>
        /// <returns>True if left is less than right, false otherwise.</returns>
        public static bool operator <(CipProductInstanceId left, CipProductInstanceId right) {
            // Routes through the static Compare, so a null left operand yields -1.
            return (CipProductInstanceId.Compare(left, right) < 0);
        }

        /// <summary>
        /// Returns a value indicating whether the value of left is greater than the
        /// value of right.
        /// </summary>
        /// <param name="left">Left parameter.</param>
        /// <param name="right">Right parameter.</param>
        /// <returns>True if left is greater than right, false otherwise.</returns>
        public static bool operator >(CipProductInstanceId left, CipProductInstanceId right) {
            return (CipProductInstanceId.Compare(left, right) > 0);
        }
    }
}
