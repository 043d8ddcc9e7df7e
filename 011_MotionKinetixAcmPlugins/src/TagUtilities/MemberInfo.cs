/*
 * Describes one member of a tag data type. The constructor checks its inputs and copies the
 * member's type name, byte and bit position, limits and revision-specific enums. It then derives a
 * default .NET value and a byte size from the type name. The copy constructor duplicates every
 * field, and the equality operators, Equals and GetHashCode all work over the same eight
 * properties.
 */
using MotionKinetixAcmPlugins.PSXmlUtilities;
using System;
using System.Collections.Generic;

namespace MotionKinetixAcmPlugins.TagUtilities
{
    public struct MemberInfo
    {
        #region Constructors
        public MemberInfo(XTagDataTypeMember member, int byteLocation, int deviceMajorRevision)
        {
            // A negative byte offset or a device major revision of zero or less is rejected with
            // ArgumentException; offset 0 is allowed.
            Protect.Against.IfNullOrEmpty(member, nameof(member));
            Protect.Against.If(
                () => byteLocation < 0,
                () => new ArgumentException($"{nameof(byteLocation)} is invalid"));
            Protect.Against.If(
                () => deviceMajorRevision <= 0,
                () => new ArgumentException($"{nameof(deviceMajorRevision)} is invalid"));

            LanlerixType = member.DataType;
            ByteLocation = byteLocation;
            BitLocation = member.BitNumber;
            Min = member.Min;
            Max = member.Max;
            // Enum values depend on the device revision, so one member can give different lists
            // for different revisions.
            Enums = member.GetEnums(deviceMajorRevision);
            dotNetType = ToDotNetType(member.DataType);
            size = ToSize(member.DataType);
        }

        /// <summary>
        /// Copy Constructor.
        /// </summary>
        /// <param name="memberInfo"></param>
        public MemberInfo(MemberInfo memberInfo)
        {
            LanlerixType = memberInfo.LanlerixType;
            ByteLocation = memberInfo.ByteLocation;
            BitLocation = memberInfo.BitLocation;
            Min = memberInfo.Min;
            Max = memberInfo.Max;
            Enums = memberInfo.Enums;
            dotNetType = memberInfo.dotNetType;
            size = memberInfo.size;
        }
        #endregion

        #region Members
        /// <summary>
        /// Holds a default value of the member's .NET type rather than a Type object, for example a
        /// boxed short 0 for INT.
        /// </summary>
        object dotNetType;
        /// <summary>
        /// Byte size from ToSize, which is -1 for unrecognized type names.
        /// </summary>
        int size;
        #endregion

        #region Properties
        public string LanlerixType { get; }
        public object DotNetType => dotNetType;
        public int Size => size;
        /// <summary>
        /// The only settable property, so a member's byte offset can change after construction;
        /// because it takes part in equality and hashing, changing it changes both.
        /// </summary>
        public int ByteLocation { get; set; }
        public int BitLocation { get; }
        public string Min { get; }
        public string Max { get; }
        public IList<(int value, string stringValue)> Enums { get; }
        #endregion

        #region Public Methods
        /// <summary>
        /// == operator overload.
        /// </summary>
        /// <param name="leftHandSide"></param>
        /// <param name="rightHandSide"></param>
        /// <returns>Indicates whether the two structs' properties are equal.</returns>
        public static bool operator ==(MemberInfo leftHandSide, MemberInfo rightHandSide)
        {
            return leftHandSide.Equals(rightHandSide);
        }

        /// <summary>
        /// != operator overload.
        /// </summary>
        /// <param name="leftHandSide"></param>
        /// <param name="rightHandSide"></param>
        /// <returns>Indicates whether the two structs' properties are not equal.</returns>
        public static bool operator !=(MemberInfo leftHandSide, MemberInfo rightHandSide)
        {
            // Defined as the negation of ==, so the two operators can never disagree.
            return !(leftHandSide == rightHandSide);
        }

        /// <summary>
        /// Overrides Object.Equals
        /// </summary>
        /// <param name="obj"></param>
        /// <returns>Indicates whether obj is considered equal or not when run through the model.</returns>
        public override bool Equals(Object obj)
        {
            // Any object that is not a MemberInfo, null included, is unequal; otherwise it is
            // unboxed and compared field by field.
            return obj is MemberInfo modelObj && Equals(modelObj);
        }

        ///<summary>
        /// Implements an explicit  comparison of the properties of two instances.
        ///</summary>
        /// <param name="other">the other MemberInfo instance to compare to</param>
        /// <returns>Indicates whether the current model equals the other model.</returns>
        public bool Equals(MemberInfo other)
        {
            if (ReferenceEquals(this, other)) { return true; }
            if (GetType() != other.GetType()) { return false; }

            // Strings and DotNetType compare by value, while Enums compares by reference. So a copy
            // made by the copy constructor, which reuses the same list, equals its source.
            return this.LanlerixType == other.LanlerixType
                && Equals(this.DotNetType, other.DotNetType)
                && this.Size == other.Size
                && this.ByteLocation == other.ByteLocation
                && this.BitLocation == other.BitLocation
                && this.Min == other.Min
                && this.Max == other.Max
                && this.Enums == other.Enums;
        }

        #endregion

        #region Protected Methods
        ///<summary>
        /// Overrides Object.GetHashCode. Produces an Exclusive Or combination of all the properties' hash codes.
        ///</summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // Combines the eight property hashes with XOR, so two instances that Equals accepts
            // always get the same hash.
            return LanlerixType.GetHashCode()
                ^ DotNetType.GetHashCode()
                ^ Size.GetHashCode()
                ^ ByteLocation.GetHashCode()
                ^ BitLocation.GetHashCode()
                ^ Min.GetHashCode()
                ^ Max.GetHashCode()
                ^ Enums.GetHashCode();
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Maps a Lanlerix type name to a boxed default of the matching .NET type, for example DINT
        /// gives int 0. BIT and BOOL both give false, and any unlisted name is treated as a
        /// structure.
        /// </summary>
        private static object ToDotNetType(string dataType)
        {
            switch (dataType)
            {
                case "BIT":
                    return false;

                case "BOOL":
                    return default(bool);

                case "USINT":
                    return default(byte);

                case "SINT":
                    return default(sbyte);

                case "INT":
                    return default(short);

                case "UINT":
                    return default(ushort);

                case "DINT":
                    return default(int);

                case "UDINT":
                    return default(uint);

                case "REAL":
                    return default(float);

                case "STRING":
                    return string.Empty;

                default:
                    return default(StructDataType);
            }
        }

        private static int ToSize(string dataType)
        {
            switch (dataType)
            {
                case "BIT":
                    return 0;

                case "BOOL":
                    return 1;

                case "USINT":
                    return 1;

                case "SINT":
                    return 1;

                case "INT":
                    return 2;

                case "UINT":
                    return 2;

                case "DINT":
                    return 4;

                case "UDINT":
                    return 4;

                case "REAL":
                    return 4;

                case "STRING":
                    return 88;

                default:
                    return -1;
            }
        }
        #endregion
    }
}
