/*
 * Immutable attribute pairing an ID with a byte array, tagged CIPDataType.FIXEDLENGTH_USINTARRAY.
 * CIPAttributeUINTLENGTH_BYTEARRAY stores the same type, so only the tag separates them.
 */
namespace ApplicationParameterManagement
{
    public class CIPAttributeFIXEDLENGTH_USINTARRAY : ICIPAttributeFIXEDLENGTH_USINTARRAY
    {
        public CIPAttributeFIXEDLENGTH_USINTARRAY(int id, byte[] value)
        {
            Id = id;
            // The caller's array is kept as passed, so later changes to it show through Value.
            Value = value;
            DataType = CIPDataType.FIXEDLENGTH_USINTARRAY;
        }
        #region ICIPAttribute members
        public int Id { get; }
        public CIPDataType DataType { get; }
        #endregion ICIPAttribute members
        #region ICIPAttributeFIXEDLENGTH_USINTARRAY members
        public byte[] Value { get; }
        #endregion ICIPAttributeFIXEDLENGTH_USINTARRAY members
    }
}
