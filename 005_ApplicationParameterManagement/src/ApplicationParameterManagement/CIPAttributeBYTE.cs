/*
 * Immutable CIP attribute pairing an integer id with a Byte value, with its data type fixed to
 * BYTE by the constructor.
 */
using System;

namespace ApplicationParameterManagement
{
    public class CIPAttributeBYTE : ICIPAttributeBYTE
    {
        public CIPAttributeBYTE(Int32 id, Byte value)
        {
            this.Id = id;
            this.Value = value;
            this.DataType = CIPDataType.BYTE;
        }

        public Int32 Id { get; }

        public CIPDataType DataType { get; }

        public Byte Value { get; }
    }
}
