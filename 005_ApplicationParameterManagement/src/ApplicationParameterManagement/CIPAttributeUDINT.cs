/*
 * Immutable attribute pairing an ID with a uint value; its DataType is fixed at construction to
 * CIPDataType.UDINT for callers that dispatch on that tag.
 */
namespace ApplicationParameterManagement
{
    public class CIPAttributeUDINT : ICIPAttributeUDINT
    {
        public CIPAttributeUDINT(int id, uint value)
        {
            Id = id;
            Value = value;
            DataType = CIPDataType.UDINT;
        }

        #region ICIPAttribute members
        public int Id { get; }
        public CIPDataType DataType { get; }
        #endregion ICIPAttribute members

        #region ICIPAttributeUDINT members
        public uint Value { get; }
        #endregion ICIPAttributeUDINT members
    }
}
