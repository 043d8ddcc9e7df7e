/*
 * Immutable CIP attribute pairing an integer id with a UInt32 value, with its data type fixed to
 * DWORD by the constructor.
 */
using System;

namespace ApplicationParameterManagement
{
    public class CIPAttributeDWORD : ICIPAttributeDWORD
    {
        public CIPAttributeDWORD(Int32 id, UInt32 value)
        {
            this.Id = id;
            this.Value = value;
            this.DataType = CIPDataType.DWORD;
        }

        public Int32 Id { get; }

        public CIPDataType DataType { get; }

        public UInt32 Value { get; }
    }
}
