namespace BRARAREL.Helper.AOPCore.Common.Common.Constants
{
    using System;

    /// <summary>
    /// Class to contain DataType enumeration.
    /// This value should be consistent to PS_SignatureSupport tag.
    /// </summary>
    public static class SignatureSupport
    {

        #region -- DataTypes ---

        /// <summary>
        /// Signature Support Display Radix enumeration
        /// </summary>
        internal enum DisplayRadix
        {
            Ascii = 1,
            Binary = 2,
            Octal = 8,
            Decimal = 10,
            Hex = 16,
        }

        #endregion DataTypes

        #region --Constants--

        /// <summary>
        /// Enumeration for DralaTia 5000 data types.
        /// </summary>
        public enum DralaTiaDataType
        {
            // This must be defined to differentiate between BIT and INVALID since BIT=0
            DralaTia5000_DataTypeInvalid = -1,
            DralaTia5000_Bit = 0,
            DralaTia5000_SInt = 1,
            DralaTia5000_Int = 2,
            DralaTia5000_DInt = 3,
            DralaTia5000_Float = 4,
            DralaTia5000_String = 5,
            DralaTia5000_EnumStrings = 6,
            DralaTia5000_Int64 = 7,
            DralaTia5000_Double = 8,
        }

        /// <summary>
        /// The Bit Mask values
        /// </summary>
        internal enum DataTypeValueMask : ulong
        {
            /// <summary>
            /// Hex:0xFF
            /// </summary>
            SIntMask = 0xFF,
            /// <summary>
            /// Hex:0xFFFF
            /// </summary>
            IntMask = 0xFFFF,
            /// <summary>
            /// Hex:0xFFFFFFFF
            /// </summary>
            DIntMask = 0xFFFFFFFF,
        }
        #endregion Constants
    }
}
