/*
 * Immutable attribute pairing an ID with a ushort. It differs from CIPAttributeUINT only in its
 * tag, CIPDataType.WORD, which callers use to choose how to read Value.
 */
namespace ApplicationParameterManagement
{
    public class CIPAttributeWORD : ICIPAttributeWORD
    {
        public CIPAttributeWORD(int id, ushort value)
        {
            Id = id;
            Value = value;
            DataType = CIPDataType.WORD;
        }

        #region ICIPAttribute members
        public int Id { get; }
        public CIPDataType DataType { get; }
        #endregion ICIPAttribute members

        #region ICIPAttributeWORD members
        public ushort Value { get; }
        #endregion ICIPAttributeWORD members
    }
}
