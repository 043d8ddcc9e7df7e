/*
 * Immutable attribute pairing an ID with a ushort array, tagged CIPDataType.UINTLENGTH_UINTARRAY
 * so readers can switch on DataType and cast to the matching interface.
 */
namespace ApplicationParameterManagement
{
    public class CIPAttributeUINTLENGTH_UINTARRAY : ICIPAttributeUINTLENGTH_UINTARRAY
    {
        public CIPAttributeUINTLENGTH_UINTARRAY(int id, ushort[] value)
        {
            Id = id;
            // Kept by reference, so caller edits show through Value.
            Value = value;
            DataType = CIPDataType.UINTLENGTH_UINTARRAY;
        }
        #region ICIPAttribute members
        public int Id { get; }
        public CIPDataType DataType { get; }
        #endregion ICIPAttribute members

        #region ICIPAttributeUINTLENGTH_UINTARRAY members
        public ushort[] Value { get; }
        #endregion ICIPAttributeUINTLENGTH_UINTARRAY members
    }
}
