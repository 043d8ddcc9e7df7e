/*
 * Immutable attribute pairing an ID with a byte array under the tag
 * CIPDataType.UINTLENGTH_BYTEARRAY; the value type matches CIPAttributeFIXEDLENGTH_USINTARRAY, so
 * only the tag differs.
 */
namespace ApplicationParameterManagement
{
    public class CIPAttributeUINTLENGTH_BYTEARRAY : ICIPAttributeUINTLENGTH_BYTEARRAY
    {
        public CIPAttributeUINTLENGTH_BYTEARRAY(int id, byte[] value)
        {
            Id = id;
            // The array is kept as passed, not copied.
            Value = value;
            DataType = CIPDataType.UINTLENGTH_BYTEARRAY;
        }
        #region ICIPAttribute members
        public int Id { get; }
        public CIPDataType DataType { get; }
        #endregion ICIPAttribute members

        #region ICIPAttributeUINTLENGTH_BYTEARRAY members
        public byte[] Value { get; }
        #endregion ICIPAttributeUINTLENGTH_BYTEARRAY members
    }
}
