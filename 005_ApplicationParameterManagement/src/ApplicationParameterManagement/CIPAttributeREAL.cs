/*
 * Immutable CIP attribute pairing an integer id with a Single value, with its data type fixed to
 * REAL by the constructor.
 */
using System;

namespace ApplicationParameterManagement
{
    public class CIPAttributeREAL : ICIPAttributeREAL
    {
        public CIPAttributeREAL(Int32 id, Single value)
        {
            this.Id = id;
            this.Value = value;
            this.DataType = CIPDataType.REAL;
        }

        public Int32 Id { get; }

        public CIPDataType DataType { get; }

        public Single Value { get; }
    }
}
