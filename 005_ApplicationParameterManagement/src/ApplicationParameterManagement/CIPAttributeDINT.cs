/*
 * Immutable CIP attribute pairing an integer id with an Int32 value, with its data type fixed to
 * DINT by the constructor.
 */
using System;

namespace ApplicationParameterManagement
{
    public class CIPAttributeDINT : ICIPAttributeDINT
    {
        public CIPAttributeDINT(Int32 id, Int32 value)
        {
            this.Id = id;
            this.Value = value;
            this.DataType = CIPDataType.DINT;
        }

        public Int32 Id { get; }

        public CIPDataType DataType { get; }

        public Int32 Value { get; }
    }
}
