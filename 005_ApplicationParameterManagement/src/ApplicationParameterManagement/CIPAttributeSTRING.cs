/*
 * Immutable CIP attribute pairing an integer id with a String value, with its data type fixed to
 * STRING by the constructor.
 */
using System;

namespace ApplicationParameterManagement
{
    public class CIPAttributeSTRING : ICIPAttributeSTRING
    {
        public CIPAttributeSTRING(Int32 id, String value)
        {
            this.Id = id;
            this.Value = value;
            this.DataType = CIPDataType.STRING;
        }

        public Int32 Id { get; }

        public CIPDataType DataType { get; }

        public String Value { get; }
    }
}
