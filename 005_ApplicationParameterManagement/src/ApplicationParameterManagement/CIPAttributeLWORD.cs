/*
 * Immutable CIP attribute pairing an integer id with a UInt64 value, with its data type fixed to
 * LWORD by the constructor.
 */
using System;

namespace ApplicationParameterManagement
{
    public class CIPAttributeLWORD : ICIPAttributeLWORD
    {
        public CIPAttributeLWORD(Int32 id, UInt64 value)
        {
            this.Id = id;
            this.Value = value;
            this.DataType = CIPDataType.LWORD;
        }

        public Int32 Id { get; }

        public CIPDataType DataType { get; }

        public UInt64 Value { get; }
    }
}
