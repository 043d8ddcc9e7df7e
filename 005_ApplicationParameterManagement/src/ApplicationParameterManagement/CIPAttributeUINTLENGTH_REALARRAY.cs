/*
 * Immutable attribute pairing an ID with a float array under the tag
 * CIPDataType.UINTLENGTH_REALARRAY. The value type matches the FIXEDLENGTH_REALARRAY variant, so
 * only DataType differs.
 */
namespace ApplicationParameterManagement
{
    public class CIPAttributeUINTLENGTH_REALARRAY : ICIPAttributeUINTLENGTH_REALARRAY
    {
        public CIPAttributeUINTLENGTH_REALARRAY(int id, float[] value)
        {
            Id = id;
            // The array is kept as passed, not copied.
            Value = value;
            DataType = CIPDataType.UINTLENGTH_REALARRAY;
        }
        #region ICIPAttribute members
        public int Id { get; }
        public CIPDataType DataType { get; }
        #endregion ICIPAttribute members
        #region ICIPAttributeUINTLENGTH_REALARRAY members
        public float[] Value { get; }
        #endregion ICIPAttributeUINTLENGTH_REALARRAY members
    }
}
