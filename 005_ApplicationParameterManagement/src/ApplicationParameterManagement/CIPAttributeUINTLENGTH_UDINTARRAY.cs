/*
 * Immutable attribute pairing an ID with a uint array, tagged CIPDataType.UINTLENGTH_UDINTARRAY so
 * readers can switch on DataType and cast to the matching interface.
 */
namespace ApplicationParameterManagement
{
    public class CIPAttributeUINTLENGTH_UDINTARRAY : ICIPAttributeUINTLENGTH_UDINTARRAY
    {
        public CIPAttributeUINTLENGTH_UDINTARRAY(int id, uint[] value)
        {
            Id = id;
            // Kept by reference, not copied.
            Value = value;
            DataType = CIPDataType.UINTLENGTH_UDINTARRAY;
        }
        #region ICIPAttribute members
        public int Id { get; }
        public CIPDataType DataType { get; }
        #endregion ICIPAttribute members

        #region ICIPAttributeUINTLENGTH_UDINTARRAY members
        public uint[] Value { get; }
        #endregion ICIPAttributeUINTLENGTH_UDINTARRAY members
    }
}
