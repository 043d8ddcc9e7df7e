/*
 * Immutable CIP attribute pairing an integer id with an Int16 value, with its data type fixed to
 * INT by the constructor.
 */
using System;

namespace ApplicationParameterManagement
{
    public class CIPAttributeINT : ICIPAttributeINT
    {
        public CIPAttributeINT(Int32 id, Int16 value)
        {
            this.Id = id;
            this.Value = value;
            this.DataType = CIPDataType.INT;
        }

        public Int32 Id { get; }

        public CIPDataType DataType { get; }

        public Int16 Value { get; }
    }
}
