/*
 * Immutable attribute pairing an ID with a float array, tagged CIPDataType.FIXEDLENGTH_REALARRAY.
 * CIPAttributeUINTLENGTH_REALARRAY holds the same type, so only the tag tells them apart.
 */
namespace ApplicationParameterManagement
{
    public class CIPAttributeFIXEDLENGTH_REALARRAY : ICIPAttributeFIXEDLENGTH_REALARRAY
    {
        public CIPAttributeFIXEDLENGTH_REALARRAY(int id, float[] value)
        {
            Id = id;
            // Stored by reference without a copy.
            Value = value;
            DataType = CIPDataType.FIXEDLENGTH_REALARRAY;
        }

        #region ICIPAttribute members
        public int Id { get; }
        public CIPDataType DataType { get; }
        #endregion ICIPAttribute members
        #region ICIPAttributeFIXEDLENGTH_REALARRAY members
        public float[] Value { get; }
        #endregion ICIPAttributeFIXEDLENGTH_REALARRAY members
    }
}
