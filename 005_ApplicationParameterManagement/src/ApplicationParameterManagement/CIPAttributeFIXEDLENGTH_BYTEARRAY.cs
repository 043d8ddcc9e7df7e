/*
 * Immutable CIP attribute holding an id and a byte array typed FIXEDLENGTH_BYTEARRAY; it keeps the
 * caller's array reference, so the caller's later edits show through.
 */
using System;

namespace ApplicationParameterManagement
{
    public class CIPAttributeFIXEDLENGTH_BYTEARRAY : ICIPAttributeFIXEDLENGTH_BYTEARRAY
    {
        public CIPAttributeFIXEDLENGTH_BYTEARRAY(Int32 id, Byte[] value)
        {
            this.Id = id;
            this.Value = value;
            this.DataType = CIPDataType.FIXEDLENGTH_BYTEARRAY;
        }

        public Int32 Id { get; }

        public CIPDataType DataType { get; }

        public Byte[] Value { get; }
    }
}
