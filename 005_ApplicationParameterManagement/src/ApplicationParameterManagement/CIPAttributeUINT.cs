/*
 * Immutable ID and ushort pair tagged CIPDataType.UINT. Its storage is the same as
 * CIPAttributeWORD's, so only DataType tells the two apart.
 */
namespace ApplicationParameterManagement
{
    public class CIPAttributeUINT : ICIPAttributeUINT
    {
        public CIPAttributeUINT(int id, ushort value)
        {
            Id = id;
            Value = value;
            DataType = CIPDataType.UINT;
        }

        #region ICIPAttribute members
        public int Id { get; }
        public CIPDataType DataType { get; }
        #endregion ICIPAttribute members

        #region ICIPAttributeUINT members
        public ushort Value { get; }
        #endregion ICIPAttributeUINT members
    }
}
