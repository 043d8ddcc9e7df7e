/*
 * Immutable key made of five integers (vendor, product type, product code, major and minor
 * revision) with value equality, so two instances holding the same five numbers compare equal and
 * hash alike and can serve as dictionary or set keys.
 */
using System;

namespace MotionKinetixAcmPlugins {
    public sealed class CipKey : IEquatable<CipKey> {

        public CipKey(
            int vendor,
            int productType,
            int productCode,
            int majorRevision,
            int minorRevision) {
            Vendor = vendor;
            ProductType = productType;
            ProductCode = productCode;
            MajorRevision = majorRevision;
            MinorRevision = minorRevision;
        }

        public int Vendor { get; }
        public int ProductType { get; }
        public int ProductCode { get; }
        public int MajorRevision { get; }
        public int MinorRevision { get; }

        /// <summary>
        /// A null left side is equal only to a null right side; a null right side with a non-null
        /// left goes to Equals, which returns false.
        /// </summary>
        public static bool operator ==(CipKey leftHandSide, CipKey rightHandSide) {
            if (leftHandSide is null) {
                return rightHandSide is null;
            }

            return leftHandSide.Equals(rightHandSide);
        }

        public static bool operator !=(CipKey leftHandSide, CipKey rightHandSide) {
            return !(leftHandSide == rightHandSide);
        }

        public override bool Equals(object obj) {
            return obj is CipKey other && Equals(other);
        }

        /// <summary>
        /// Reference identity short-circuits; otherwise all five fields must match exactly, with no
        /// ordering or range comparison of revisions.
        /// </summary>
        public bool Equals(CipKey other) {
            if (other is null) {
                return false;
            }

            if (ReferenceEquals(this, other)) {
                return true;
            }

            if (GetType() != other.GetType()) {
                return false;
            }

            return Vendor == other.Vendor &&
                   ProductType == other.ProductType &&
                   ProductCode == other.ProductCode &&
                   MajorRevision == other.MajorRevision &&
                   MinorRevision == other.MinorRevision;
        }

        /// <summary>
        /// XOR ignores field order, so keys that only swap values between fields (Vendor 1,
        /// ProductType 2 versus Vendor 2, ProductType 1) hash the same, while Equals still tells
        /// them apart.
        /// </summary>
        public override int GetHashCode() {
            return Vendor.GetHashCode() ^
                   ProductType.GetHashCode() ^
                   ProductCode.GetHashCode() ^
                   MajorRevision.GetHashCode() ^
                   MinorRevision.GetHashCode();
        }
    }
}
