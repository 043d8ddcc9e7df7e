/*
 * Immutable attribute pairing an ID with a ulong value, tagged CIPDataType.ULINT at construction
 * so consumers know which interface to read it through.
 */
namespace ApplicationParameterManagement
{
    public class CIPAttributeULINT : ICIPAttributeULINT
    {
        public CIPAttributeULINT(int id, ulong value)
        {
            Id = id;
            Value = value;
            DataType = CIPDataType.ULINT;
        }

        #region ICIPAttribute members
        public int Id { get; }
        public CIPDataType DataType { get; }
        #endregion ICIPAttribute members

        #region ICIPAttributeULINT members
        public ulong Value { get; }
        #endregion ICIPAttributeULINT members
    }
}
