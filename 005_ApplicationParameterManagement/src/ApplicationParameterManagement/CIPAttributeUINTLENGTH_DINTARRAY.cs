/*
 * Immutable CIP attribute holding an id and an Int32 array typed UINTLENGTH_DINTARRAY; it keeps
 * the caller's array reference, so the caller's later edits show through.
 */
using System;

namespace ApplicationParameterManagement
{
    public class CIPAttributeUINTLENGTH_DINTARRAY : ICIPAttributeUINTLENGTH_DINTARRAY
    {
        public CIPAttributeUINTLENGTH_DINTARRAY(Int32 id, Int32[] value)
        {
            this.Id = id;
            this.Value = value;
            this.DataType = CIPDataType.UINTLENGTH_DINTARRAY;
        }

        public Int32 Id { get; }

        public CIPDataType DataType { get; }

        public Int32[] Value { get; }
    }
}
