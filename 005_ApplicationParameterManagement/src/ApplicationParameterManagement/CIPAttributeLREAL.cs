/*
 * Immutable CIP attribute pairing an integer id with a Double value, with its data type fixed to
 * LREAL by the constructor.
 */
using System;

namespace ApplicationParameterManagement
{
    public class CIPAttributeLREAL : ICIPAttributeLREAL
    {
        public CIPAttributeLREAL(Int32 id, Double value)
        {
            this.Id = id;
            this.Value = value;
            this.DataType = CIPDataType.LREAL;
        }

        public Int32 Id { get; }

        public CIPDataType DataType { get; }

        public Double Value { get; }
    }
}
