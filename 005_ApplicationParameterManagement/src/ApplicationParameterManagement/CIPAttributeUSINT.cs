/*
 * Immutable attribute pairing an ID with a single byte, tagged CIPDataType.USINT at construction
 * so consumers can dispatch on DataType.
 */
namespace ApplicationParameterManagement
{
    public class CIPAttributeUSINT : ICIPAttributeUSINT
    {
        public CIPAttributeUSINT(int id, byte value)
        {
            Id = id;
            Value = value;
            DataType = CIPDataType.USINT;
        }
        #region ICIPAttribute members
        public int Id { get; }
        public CIPDataType DataType { get; }
        #endregion ICIPAttribute members

        #region ICIPAttributeUSINT members
        public byte Value { get; }
        #endregion ICIPAttributeUSINT members
    }
}
