/*
 * Immutable CIP attribute pairing an integer id with an Int64 value, with its data type fixed to
 * LINT by the constructor.
 */
using System;

namespace ApplicationParameterManagement
{
    public class CIPAttributeLINT : ICIPAttributeLINT
    {
        public CIPAttributeLINT(Int32 id, Int64 value)
        {
            this.Id = id;
            this.Value = value;
            this.DataType = CIPDataType.LINT;
        }

        public Int32 Id { get; }

        public CIPDataType DataType { get; }

        public Int64 Value { get; }
    }
}
