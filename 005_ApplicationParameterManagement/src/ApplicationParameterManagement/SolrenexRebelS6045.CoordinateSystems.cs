/*
 * Builds fixed coordinate-system records for the partial class SolrenexRebelS6045, one for each
 * pairing of vendor ID 1 or 2 with target ID 9 or 10. Each of the four private static methods
 * fills the same local layout: a fixed string, the two IDs, get and set bit arrays wrapped in an
 * AccessBits, and a list of typed CIP attributes keyed by 16-bit IDs. The access bits and the 49
 * attributes are identical in all four methods, and only vendorID and targetID change. The methods
 * read no fields and share no state. Each call allocates new arrays and returns a new
 * CoordinateSystemRepositoryRecord typed as IRepositoryRecord.
 */
using System;
using System.Collections.Generic;

namespace ApplicationParameterManagement
{
    #region SolrenexRebelS6045_from_7A7D7E4D7BBE8E4814BE66864F230F12

    public partial class SolrenexRebelS6045 : ARepositoryTable

    {

        /// <summary>
        /// Returns the record for vendor 1 and target 9. The method takes no parameters and reads
        /// no fields, so its result depends only on the literals below, and every call gives an
        /// equal but separate object.
        /// </summary>
        private static IRepositoryRecord Get_Solrenex_RebelS6_045_CS_V1_9()
        {
            // The same string appears in all four methods, so it does not tell the records apart;
            // vendorID and targetID are the only inputs to the constructor that vary.
            string dataChecksum = "Solrenex_RebelS6_045_CS";
            int vendorID = 1;
            int targetID = 9;
            // Each access array holds three ints, and only the first is nonzero. 4286578946 is
            // above int.MaxValue (2147483647), so this constant cast compiles only inside
            // unchecked. It keeps the same 32 bits and becomes the negative int 4286578946 −
            // 4294967296 = −8388350.
            int[] getbits = new int[] { unchecked((int)4286578946), unchecked((int)0), unchecked((int)0) };
            // 1769457 fits in an int, so unchecked has no effect on this array. It would matter
            // only if a value here were raised above int.MaxValue.
            int[] setbits = new int[] { unchecked((int)1769457), unchecked((int)0), unchecked((int)0) };
            // The last two arguments are new zero-length arrays, not null, so AccessBits always
            // receives four array instances.
            AccessBits Default_Access = new AccessBits(getbits, setbits, new int[] { }, new int[] { });
            // The List and ToArray keep the initializer order, so the record receives the
            // attributes in exactly this order. That order is not sorted by ID: 0x003A and 0x0026
            // come after 0x0045, for example. Each of the 49 IDs appears once, so an added
            // attribute needs an ID that is not already in the list.
            List<ICIPAttribute> cipAttributes = new List<ICIPAttribute>(new ICIPAttribute[] {
                new CIPAttributeUDINT(0x0002, (UInt32)0x00000007),
                new CIPAttributeUDINT(0x0010, (UInt32)0x00000003),
                new CIPAttributeUDINT(0x0003, (UInt32)0x00000004),
                new CIPAttributeDINT(0x0005, (int)0x00000001),
                new CIPAttributeUINTLENGTH_BYTEARRAY(0x0006, new byte[] { unchecked((byte)0x01), unchecked((byte)0x01), unchecked((byte)0x01), unchecked((byte)0x01) }),
                new CIPAttributeSTRING(0x0007, "Degrees"),
                new CIPAttributeUINTLENGTH_REALARRAY(0x0008, new float[] { (float)1, (float)1, (float)1, (float)1 }),
                new CIPAttributeUINTLENGTH_DINTARRAY(0x0009, new int[] { (int)1, (int)1, (int)1, (int)1 }),
                new CIPAttributeREAL(0x0020, (float)0x00000000),
                new CIPAttributeREAL(0x0021, (float)0x00000000),
                new CIPAttributeREAL(0x0022, (float)0x00000000),
                new CIPAttributeREAL(0x0023, (float)0x00000000),
                new CIPAttributeREAL(0x0024, (float)0x00000000),
                new CIPAttributeDINT(0x000A, (int)0x00000004),
                new CIPAttributeUINTLENGTH_REALARRAY(0x000B, new float[] { (float)1, (float)1, (float)1, (float)1 }),
                new CIPAttributeUINTLENGTH_DINTARRAY(0x000C, new int[] { (int)1, (int)1, (int)1, (int)1 }),
                new CIPAttributeREAL(0x0028, (float)175),
                new CIPAttributeREAL(0x0029, (float)275),
                new CIPAttributeREAL(0x002A, (float)0x00000000),
                new CIPAttributeREAL(0x002B, (float)0x00000000),
                new CIPAttributeREAL(0x002C, (float)0x00000000),
                new CIPAttributeREAL(0x0040, (float)0x00000000),
                new CIPAttributeREAL(0x0041, (float)0x00000000),
                new CIPAttributeREAL(0x0042, (float)0x00000000),
                new CIPAttributeREAL(0x0043, (float)0x00000000),
                new CIPAttributeREAL(0x0044, (float)0x00000000),
                new CIPAttributeREAL(0x0045, (float)0x00000000),
                new CIPAttributeDWORD(0x003A, (UInt32)0x00000007),
                new CIPAttributeREAL(0x0026, (float)0x00000000),
                new CIPAttributeREAL(0x0027, (float)0x00000000),
                new CIPAttributeDWORD(0x0046, (UInt32)0x00000001),
                new CIPAttributeREAL(0x0047, (float)0.1),
                new CIPAttributeREAL(0x0048, (float)0x00000000),
                new CIPAttributeREAL(0x0049, (float)0x00000000),
                new CIPAttributeREAL(0x002D, (float)0x00000000),
                new CIPAttributeREAL(0x002E, (float)0x00000000),
                new CIPAttributeREAL(0x002F, (float)0x00000000),
                new CIPAttributeREAL(0x004C, (float)0x00000000),
                new CIPAttributeREAL(0x004D, (float)0x00000000),
                new CIPAttributeREAL(0x004E, (float)0x00000000),
                new CIPAttributeREAL(0x0053, (float)0x00000000),
                new CIPAttributeREAL(0x0054, (float)0x00000000),
                new CIPAttributeREAL(0x0055, (float)0x00000000),
                new CIPAttributeREAL(0x0056, (float)0x00000000),
                new CIPAttributeREAL(0x0057, (float)0x00000000),
                new CIPAttributeUINT(0x0058, (UInt16)0x00000001),
                new CIPAttributeUINT(0x0059, (UInt16)0x00000001),
                new CIPAttributeUSINT(0x005A, (byte)0x00000000),
                new CIPAttributeDWORD(0x005E, (UInt32)0x00000000),
        });
            // The constructor takes targetID first, then dataChecksum, then vendorID, which is not
            // the order they are declared above. Swapping the two int arguments would still
            // compile, so check this order whenever the call is edited.
            var res = new CoordinateSystemRepositoryRecord(targetID, dataChecksum, vendorID, Default_Access, cipAttributes.ToArray());
            // The caller sees only the IRepositoryRecord interface, not the concrete
            // coordinate-system type.
            return res;
        }

        /// <summary>
        /// Same as the vendor 1, target 9 builder except that targetID is 10. Every attribute and
        /// access bit matches, so a change meant for both targets has to be made in both methods.
        /// </summary>
        private static IRepositoryRecord Get_Solrenex_RebelS6_045_CS_V1_10()
        {
            string dataChecksum = "Solrenex_RebelS6_045_CS";
            int vendorID = 1;
            // This value is the only thing that separates this record from the one built by the
            // method above.
            int targetID = 10;
            // These arrays are created anew on every call, so nothing a caller does to one
            // record's arrays can reach a later call's record.
            int[] getbits = new int[] { unchecked((int)4286578946), unchecked((int)0), unchecked((int)0) };
            int[] setbits = new int[] { unchecked((int)1769457), unchecked((int)0), unchecked((int)0) };
            AccessBits Default_Access = new AccessBits(getbits, setbits, new int[] { }, new int[] { });
            // The casts convert numeric values, not bit patterns. (float)0x00000000 is 0.0f,
            // (float)175 is 175.0f, and (float)0.1 narrows the double 0.1 to the nearest float,
            // which is not exactly one tenth. A hex literal here therefore never stands for an
            // IEEE bit layout.
            List<ICIPAttribute> cipAttributes = new List<ICIPAttribute>(new ICIPAttribute[] {
                new CIPAttributeUDINT(0x0002, (UInt32)0x00000007),
                new CIPAttributeUDINT(0x0010, (UInt32)0x00000003),
                new CIPAttributeUDINT(0x0003, (UInt32)0x00000004),
                new CIPAttributeDINT(0x0005, (int)0x00000001),
                new CIPAttributeUINTLENGTH_BYTEARRAY(0x0006, new byte[] { unchecked((byte)0x01), unchecked((byte)0x01), unchecked((byte)0x01), unchecked((byte)0x01) }),
                new CIPAttributeSTRING(0x0007, "Degrees"),
                new CIPAttributeUINTLENGTH_REALARRAY(0x0008, new float[] { (float)1, (float)1, (float)1, (float)1 }),
                new CIPAttributeUINTLENGTH_DINTARRAY(0x0009, new int[] { (int)1, (int)1, (int)1, (int)1 }),
                new CIPAttributeREAL(0x0020, (float)0x00000000),
                new CIPAttributeREAL(0x0021, (float)0x00000000),
                new CIPAttributeREAL(0x0022, (float)0x00000000),
                new CIPAttributeREAL(0x0023, (float)0x00000000),
                new CIPAttributeREAL(0x0024, (float)0x00000000),
                new CIPAttributeDINT(0x000A, (int)0x00000004),
                new CIPAttributeUINTLENGTH_REALARRAY(0x000B, new float[] { (float)1, (float)1, (float)1, (float)1 }),
                new CIPAttributeUINTLENGTH_DINTARRAY(0x000C, new int[] { (int)1, (int)1, (int)1, (int)1 }),
                new CIPAttributeREAL(0x0028, (float)175),
                new CIPAttributeREAL(0x0029, (float)275),
                new CIPAttributeREAL(0x002A, (float)0x00000000),
                new CIPAttributeREAL(0x002B, (float)0x00000000),
                new CIPAttributeREAL(0x002C, (float)0x00000000),
                new CIPAttributeREAL(0x0040, (float)0x00000000),
                new CIPAttributeREAL(0x0041, (float)0x00000000),
                new CIPAttributeREAL(0x0042, (float)0x00000000),
                new CIPAttributeREAL(0x0043, (float)0x00000000),
                new CIPAttributeREAL(0x0044, (float)0x00000000),
                new CIPAttributeREAL(0x0045, (float)0x00000000),
                new CIPAttributeDWORD(0x003A, (UInt32)0x00000007),
                new CIPAttributeREAL(0x0026, (float)0x00000000),
                new CIPAttributeREAL(0x0027, (float)0x00000000),
                new CIPAttributeDWORD(0x0046, (UInt32)0x00000001),
                new CIPAttributeREAL(0x0047, (float)0.1),
                new CIPAttributeREAL(0x0048, (float)0x00000000),
                new CIPAttributeREAL(0x0049, (float)0x00000000),
                new CIPAttributeREAL(0x002D, (float)0x00000000),
                new CIPAttributeREAL(0x002E, (float)0x00000000),
                new CIPAttributeREAL(0x002F, (float)0x00000000),
                new CIPAttributeREAL(0x004C, (float)0x00000000),
                new CIPAttributeREAL(0x004D, (float)0x00000000),
                new CIPAttributeREAL(0x004E, (float)0x00000000),
                new CIPAttributeREAL(0x0053, (float)0x00000000),
                new CIPAttributeREAL(0x0054, (float)0x00000000),
                new CIPAttributeREAL(0x0055, (float)0x00000000),
                new CIPAttributeREAL(0x0056, (float)0x00000000),
                new CIPAttributeREAL(0x0057, (float)0x00000000),
                new CIPAttributeUINT(0x0058, (UInt16)0x00000001),
                new CIPAttributeUINT(0x0059, (UInt16)0x00000001),
                new CIPAttributeUSINT(0x005A, (byte)0x00000000),
                new CIPAttributeDWORD(0x005E, (UInt32)0x00000000),
        });
            // The record receives the array made by ToArray, not the List itself, so changing
            // cipAttributes after this line would not change the record's attributes.
            var res = new CoordinateSystemRepositoryRecord(targetID, dataChecksum, vendorID, Default_Access, cipAttributes.ToArray());
            // A new record is returned on each call; this method keeps no reference to it.
            return res;
        }

        /// <summary>
        /// Builds the vendor 2, target 9 record. Its attribute list and access bits equal those of
        /// the two vendor 1 builders, so only the vendor ID tells it apart from the first method.
        /// </summary>
        private static IRepositoryRecord Get_Solrenex_RebelS6_045_CS_V2_9()
        {
            string dataChecksum = "Solrenex_RebelS6_045_CS";
            // Vendor 2 is the only difference from the first builder, which uses the same target
            // 9.
            int vendorID = 2;
            int targetID = 9;
            // This uses the same get value as the vendor 1 builders. Like them, it relies on
            // unchecked to wrap the constant above int.MaxValue to a negative int.
            int[] getbits = new int[] { unchecked((int)4286578946), unchecked((int)0), unchecked((int)0) };
            int[] setbits = new int[] { unchecked((int)1769457), unchecked((int)0), unchecked((int)0) };
            AccessBits Default_Access = new AccessBits(getbits, setbits, new int[] { }, new int[] { });
            // Among the REAL attributes, only 0x0028 (175), 0x0029 (275) and 0x0047 (0.1) are
            // nonzero; all the others are 0. The one string attribute, 0x0007, holds "Degrees",
            // and every array attribute has four elements, each equal to 1.
            List<ICIPAttribute> cipAttributes = new List<ICIPAttribute>(new ICIPAttribute[] {
                new CIPAttributeUDINT(0x0002, (UInt32)0x00000007),
                new CIPAttributeUDINT(0x0010, (UInt32)0x00000003),
                new CIPAttributeUDINT(0x0003, (UInt32)0x00000004),
                new CIPAttributeDINT(0x0005, (int)0x00000001),
                new CIPAttributeUINTLENGTH_BYTEARRAY(0x0006, new byte[] { unchecked((byte)0x01), unchecked((byte)0x01), unchecked((byte)0x01), unchecked((byte)0x01) }),
                new CIPAttributeSTRING(0x0007, "Degrees"),
                new CIPAttributeUINTLENGTH_REALARRAY(0x0008, new float[] { (float)1, (float)1, (float)1, (float)1 }),
                new CIPAttributeUINTLENGTH_DINTARRAY(0x0009, new int[] { (int)1, (int)1, (int)1, (int)1 }),
                new CIPAttributeREAL(0x0020, (float)0x00000000),
                new CIPAttributeREAL(0x0021, (float)0x00000000),
                new CIPAttributeREAL(0x0022, (float)0x00000000),
                new CIPAttributeREAL(0x0023, (float)0x00000000),
                new CIPAttributeREAL(0x0024, (float)0x00000000),
                new CIPAttributeDINT(0x000A, (int)0x00000004),
                new CIPAttributeUINTLENGTH_REALARRAY(0x000B, new float[] { (float)1, (float)1, (float)1, (float)1 }),
                new CIPAttributeUINTLENGTH_DINTARRAY(0x000C, new int[] { (int)1, (int)1, (int)1, (int)1 }),
                new CIPAttributeREAL(0x0028, (float)175),
                new CIPAttributeREAL(0x0029, (float)275),
                new CIPAttributeREAL(0x002A, (float)0x00000000),
                new CIPAttributeREAL(0x002B, (float)0x00000000),
                new CIPAttributeREAL(0x002C, (float)0x00000000),
                new CIPAttributeREAL(0x0040, (float)0x00000000),
                new CIPAttributeREAL(0x0041, (float)0x00000000),
                new CIPAttributeREAL(0x0042, (float)0x00000000),
                new CIPAttributeREAL(0x0043, (float)0x00000000),
                new CIPAttributeREAL(0x0044, (float)0x00000000),
                new CIPAttributeREAL(0x0045, (float)0x00000000),
                new CIPAttributeDWORD(0x003A, (UInt32)0x00000007),
                new CIPAttributeREAL(0x0026, (float)0x00000000),
                new CIPAttributeREAL(0x0027, (float)0x00000000),
                new CIPAttributeDWORD(0x0046, (UInt32)0x00000001),
                new CIPAttributeREAL(0x0047, (float)0.1),
                new CIPAttributeREAL(0x0048, (float)0x00000000),
                new CIPAttributeREAL(0x0049, (float)0x00000000),
                new CIPAttributeREAL(0x002D, (float)0x00000000),
                new CIPAttributeREAL(0x002E, (float)0x00000000),
                new CIPAttributeREAL(0x002F, (float)0x00000000),
                new CIPAttributeREAL(0x004C, (float)0x00000000),
                new CIPAttributeREAL(0x004D, (float)0x00000000),
                new CIPAttributeREAL(0x004E, (float)0x00000000),
                new CIPAttributeREAL(0x0053, (float)0x00000000),
                new CIPAttributeREAL(0x0054, (float)0x00000000),
                new CIPAttributeREAL(0x0055, (float)0x00000000),
                new CIPAttributeREAL(0x0056, (float)0x00000000),
                new CIPAttributeREAL(0x0057, (float)0x00000000),
                new CIPAttributeUINT(0x0058, (UInt16)0x00000001),
                new CIPAttributeUINT(0x0059, (UInt16)0x00000001),
                new CIPAttributeUSINT(0x005A, (byte)0x00000000),
                new CIPAttributeDWORD(0x005E, (UInt32)0x00000000),
        });
            // The argument order is the same as in the other builders, with targetID first and
            // vendorID third, so the vendor and target values from this method's locals land in
            // the same constructor slots.
            var res = new CoordinateSystemRepositoryRecord(targetID, dataChecksum, vendorID, Default_Access, cipAttributes.ToArray());
            // Like the other builders, this returns a newly built record typed only by its
            // interface.
            return res;
        }

        /// <summary>
        /// Builds the vendor 2, target 10 record, the last of the four combinations. Its body
        /// matches the vendor 2, target 9 builder except for targetID.
        /// </summary>
        private static IRepositoryRecord Get_Solrenex_RebelS6_045_CS_V2_10()
        {
            string dataChecksum = "Solrenex_RebelS6_045_CS";
            // Vendor 2 together with target 10 appears only in this method.
            int vendorID = 2;
            // Together with vendorID, this value is one of only two locals that differ from the
            // other builders.
            int targetID = 10;
            int[] getbits = new int[] { unchecked((int)4286578946), unchecked((int)0), unchecked((int)0) };
            // The set array is the same in all four builders, so a change to what may be set has
            // to be repeated in each one to keep them alike.
            int[] setbits = new int[] { unchecked((int)1769457), unchecked((int)0), unchecked((int)0) };
            AccessBits Default_Access = new AccessBits(getbits, setbits, new int[] { }, new int[] { });
            // The attribute mix uses UDINT, DINT, DWORD, UINT, USINT, REAL, STRING and three
            // length-prefixed array types. The C# cast on each value has to match the width of the
            // attribute class that receives it, for example UInt16 for UINT and byte for USINT.
            List<ICIPAttribute> cipAttributes = new List<ICIPAttribute>(new ICIPAttribute[] {
                new CIPAttributeUDINT(0x0002, (UInt32)0x00000007),
                new CIPAttributeUDINT(0x0010, (UInt32)0x00000003),
                new CIPAttributeUDINT(0x0003, (UInt32)0x00000004),
                new CIPAttributeDINT(0x0005, (int)0x00000001),
                new CIPAttributeUINTLENGTH_BYTEARRAY(0x0006, new byte[] { unchecked((byte)0x01), unchecked((byte)0x01), unchecked((byte)0x01), unchecked((byte)0x01) }),
                new CIPAttributeSTRING(0x0007, "Degrees"),
                new CIPAttributeUINTLENGTH_REALARRAY(0x0008, new float[] { (float)1, (float)1, (float)1, (float)1 }),
                new CIPAttributeUINTLENGTH_DINTARRAY(0x0009, new int[] { (int)1, (int)1, (int)1, (int)1 }),
                new CIPAttributeREAL(0x0020, (float)0x00000000),
                new CIPAttributeREAL(0x0021, (float)0x00000000),
                new CIPAttributeREAL(0x0022, (float)0x00000000),
                new CIPAttributeREAL(0x0023, (float)0x00000000),
                new CIPAttributeREAL(0x0024, (float)0x00000000),
                new CIPAttributeDINT(0x000A, (int)0x00000004),
                new CIPAttributeUINTLENGTH_REALARRAY(0x000B, new float[] { (float)1, (float)1, (float)1, (float)1 }),
                new CIPAttributeUINTLENGTH_DINTARRAY(0x000C, new int[] { (int)1, (int)1, (int)1, (int)1 }),
                new CIPAttributeREAL(0x0028, (float)175),
                new CIPAttributeREAL(0x0029, (float)275),
                new CIPAttributeREAL(0x002A, (float)0x00000000),
                new CIPAttributeREAL(0x002B, (float)0x00000000),
                new CIPAttributeREAL(0x002C, (float)0x00000000),
                new CIPAttributeREAL(0x0040, (float)0x00000000),
                new CIPAttributeREAL(0x0041, (float)0x00000000),
                new CIPAttributeREAL(0x0042, (float)0x00000000),
                new CIPAttributeREAL(0x0043, (float)0x00000000),
                new CIPAttributeREAL(0x0044, (float)0x00000000),
                new CIPAttributeREAL(0x0045, (float)0x00000000),
                new CIPAttributeDWORD(0x003A, (UInt32)0x00000007),
                new CIPAttributeREAL(0x0026, (float)0x00000000),
                new CIPAttributeREAL(0x0027, (float)0x00000000),
                new CIPAttributeDWORD(0x0046, (UInt32)0x00000001),
                new CIPAttributeREAL(0x0047, (float)0.1),
                new CIPAttributeREAL(0x0048, (float)0x00000000),
                new CIPAttributeREAL(0x0049, (float)0x00000000),
                new CIPAttributeREAL(0x002D, (float)0x00000000),
                new CIPAttributeREAL(0x002E, (float)0x00000000),
                new CIPAttributeREAL(0x002F, (float)0x00000000),
                new CIPAttributeREAL(0x004C, (float)0x00000000),
                new CIPAttributeREAL(0x004D, (float)0x00000000),
                new CIPAttributeREAL(0x004E, (float)0x00000000),
                new CIPAttributeREAL(0x0053, (float)0x00000000),
                new CIPAttributeREAL(0x0054, (float)0x00000000),
                new CIPAttributeREAL(0x0055, (float)0x00000000),
                new CIPAttributeREAL(0x0056, (float)0x00000000),
                new CIPAttributeREAL(0x0057, (float)0x00000000),
                new CIPAttributeUINT(0x0058, (UInt16)0x00000001),
                new CIPAttributeUINT(0x0059, (UInt16)0x00000001),
                new CIPAttributeUSINT(0x005A, (byte)0x00000000),
                new CIPAttributeDWORD(0x005E, (UInt32)0x00000000),
        });
            // ToArray fixes the attribute count at 49 for this record.
            var res = new CoordinateSystemRepositoryRecord(targetID, dataChecksum, vendorID, Default_Access, cipAttributes.ToArray());
            // The record is returned to the caller without being stored anywhere in this class.
            return res;
        }
    }

    #endregion

}
