/*
 * Immutable attribute pairing an ID with an Int16 array, tagged CIPDataType.FIXEDLENGTH_INTARRAY
 * so readers can switch on DataType and cast to the matching interface.
 */
using System;

namespace ApplicationParameterManagement
{
    public class CIPAttributeFIXEDLENGTH_INTARRAY : ICIPAttributeFIXEDLENGTH_INTARRAY
    {
        public CIPAttributeFIXEDLENGTH_INTARRAY(int id, Int16[] value)
        {
            Id = id;
            // The array is stored by reference, so edits the caller makes later appear in Value.
            Value = value;
            DataType = CIPDataType.FIXEDLENGTH_INTARRAY;
        }

        #region ICIPAttribute members
        public int Id { get; }
        public CIPDataType DataType { get; }
        #endregion ICIPAttribute members
        #region ICIPAttributeFIXEDLENGTH_INTARRAY members
        public Int16[] Value { get; }
        #endregion ICIPAttributeFIXEDLENGTH_INTARRAY members
    }
}
