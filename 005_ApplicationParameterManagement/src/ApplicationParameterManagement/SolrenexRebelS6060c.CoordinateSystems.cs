/*
 * Builds four fixed coordinate-system repository records, all named "Solrenex_RebelS6_060c_CS",
 * one for each pairing of instance ID 1 or 2 with software revision 9 or 10. Each private static
 * factory sets the name, instance ID and revision, creates a new AccessBits value and a new list
 * of typed CIP attribute objects, and passes them all to the CoordinateSystemRepositoryRecord
 * constructor. The factories share no state, and no attribute object or array is reused between
 * calls. The attribute lists and access-bit arrays are identical in all four methods, so an edit
 * meant for every variant has to be made in four places.
 */
using System.Collections.Generic;

namespace ApplicationParameterManagement
{
    public partial class SolrenexRebelS6060c : ARepositoryTable
    {
        /// <summary>
        /// Builds the record for instance 1 at revision 9. The V1_9 suffix matches the instanceID
        /// and softwareRevision values set below, so a change to either value should be reflected
        /// in the method name.
        /// </summary>
        private static IRepositoryRecord Get_Solrenex_RebelS6_060c_CS_V1_9()
        {
            // The same name string is used in all four factories, so only the instance ID and the
            // revision tell the records apart.
            var name = "Solrenex_RebelS6_060c_CS";
            var instanceID = 1;
            // The revision 9 and revision 10 factories produce identical attribute content, so
            // this number alone separates V1_9 from V1_10.
            var softwareRevision = 9;
            // AccessBits takes four int arrays. The first two each hold three ints, and only their
            // first element is nonzero. The last two are empty arrays rather than null. All four
            // factories pass the same values.
            var attributeAccessBits = new AccessBits(new[] { -8388350, 0, 0 }, new[] { 1769457, 0, 0 }, new int[0], new int[0]);
            // Entries are not in ascending ID order (for example, 16 follows 2, and 38 and 39
            // follow 58), so match entries by ID rather than by position when comparing variants.
            // Each ID appears once. The array-valued IDs 6, 8, 9, 11 and 12 each carry four
            // elements. The only nonzero REAL values are 325 at ID 40, 275 at ID 41 and 0.1 at ID
            // 71.
            var attributes = new List<ICIPAttribute>(new ICIPAttribute[] {
    new CIPAttributeUDINT(2, 7),
    new CIPAttributeUDINT(16, 3),
    new CIPAttributeUDINT(3, 4),
    new CIPAttributeDINT(5, 1),
    new CIPAttributeUINTLENGTH_BYTEARRAY(6, new byte[] { 1, 1, 1, 1 }),
    new CIPAttributeSTRING(7, "Degrees"),
    new CIPAttributeUINTLENGTH_REALARRAY(8, new float[] { 1, 1, 1, 1 }),
    new CIPAttributeUINTLENGTH_DINTARRAY(9, new int[] { 1, 1, 1, 1 }),
    new CIPAttributeREAL(32, 0f),
    new CIPAttributeREAL(33, 0f),
    new CIPAttributeREAL(34, 0f),
    new CIPAttributeREAL(35, 0f),
    new CIPAttributeREAL(36, 0f),
    new CIPAttributeDINT(10, 4),
    new CIPAttributeUINTLENGTH_REALARRAY(11, new float[] { 1, 1, 1, 1 }),
    new CIPAttributeUINTLENGTH_DINTARRAY(12, new int[] { 1, 1, 1, 1 }),
    new CIPAttributeREAL(40, 325.0f),
    new CIPAttributeREAL(41, 275.0f),
    new CIPAttributeREAL(42, 0f),
    new CIPAttributeREAL(43, 0f),
    new CIPAttributeREAL(44, 0f),
    new CIPAttributeREAL(64, 0f),
    new CIPAttributeREAL(65, 0f),
    new CIPAttributeREAL(66, 0f),
    new CIPAttributeREAL(67, 0f),
    new CIPAttributeREAL(68, 0f),
    new CIPAttributeREAL(69, 0f),
    new CIPAttributeDWORD(58, 7),
    new CIPAttributeREAL(38, 0f),
    new CIPAttributeREAL(39, 0f),
    new CIPAttributeDWORD(70, 1),
    new CIPAttributeREAL(71, 0.1f),
    new CIPAttributeREAL(72, 0f),
    new CIPAttributeREAL(73, 0f),
    new CIPAttributeREAL(45, 0f),
    new CIPAttributeREAL(46, 0f),
    new CIPAttributeREAL(47, 0f),
    new CIPAttributeREAL(76, 0f),
    new CIPAttributeREAL(77, 0f),
    new CIPAttributeREAL(78, 0f),
    new CIPAttributeREAL(83, 0f),
    new CIPAttributeREAL(84, 0f),
    new CIPAttributeREAL(85, 0f),
    new CIPAttributeREAL(86, 0f),
    new CIPAttributeREAL(87, 0f),
    new CIPAttributeUINT(88, 1),
    new CIPAttributeUINT(89, 1),
    new CIPAttributeUSINT(90, 0),
    new CIPAttributeDWORD(94, 0)
            });
            // ToArray copies the list into a new array in the same order. The constructor takes
            // the revision first, then the name, instance ID, access bits and attributes, so keep
            // that argument order if the signature is touched.
            return new CoordinateSystemRepositoryRecord(softwareRevision, name, instanceID, attributeAccessBits, attributes.ToArray());
        }
        /// <summary>
        /// Same content as the instance 1, revision 9 factory except that softwareRevision is 10.
        /// The attribute list and access bits are written out again rather than shared, so each
        /// call builds its own objects.
        /// </summary>
        private static IRepositoryRecord Get_Solrenex_RebelS6_060c_CS_V1_10()
        {
            var name = "Solrenex_RebelS6_060c_CS";
            var instanceID = 1;
            // This is the only value that differs from Get_Solrenex_RebelS6_060c_CS_V1_9.
            var softwareRevision = 10;
            var attributeAccessBits = new AccessBits(new[] { -8388350, 0, 0 }, new[] { 1769457, 0, 0 }, new int[0], new int[0]);
            // Identical to the revision 9 list in IDs, types, values and order. Check all four
            // copies when an attribute is added or changed.
            var attributes = new List<ICIPAttribute>(new ICIPAttribute[] {
    new CIPAttributeUDINT(2, 7),
    new CIPAttributeUDINT(16, 3),
    new CIPAttributeUDINT(3, 4),
    new CIPAttributeDINT(5, 1),
    new CIPAttributeUINTLENGTH_BYTEARRAY(6, new byte[] { 1, 1, 1, 1 }),
    new CIPAttributeSTRING(7, "Degrees"),
    new CIPAttributeUINTLENGTH_REALARRAY(8, new float[] { 1, 1, 1, 1 }),
    new CIPAttributeUINTLENGTH_DINTARRAY(9, new int[] { 1, 1, 1, 1 }),
    new CIPAttributeREAL(32, 0f),
    new CIPAttributeREAL(33, 0f),
    new CIPAttributeREAL(34, 0f),
    new CIPAttributeREAL(35, 0f),
    new CIPAttributeREAL(36, 0f),
    new CIPAttributeDINT(10, 4),
    new CIPAttributeUINTLENGTH_REALARRAY(11, new float[] { 1, 1, 1, 1 }),
    new CIPAttributeUINTLENGTH_DINTARRAY(12, new int[] { 1, 1, 1, 1 }),
    new CIPAttributeREAL(40, 325.0f),
    new CIPAttributeREAL(41, 275.0f),
    new CIPAttributeREAL(42, 0f),
    new CIPAttributeREAL(43, 0f),
    new CIPAttributeREAL(44, 0f),
    new CIPAttributeREAL(64, 0f),
    new CIPAttributeREAL(65, 0f),
    new CIPAttributeREAL(66, 0f),
    new CIPAttributeREAL(67, 0f),
    new CIPAttributeREAL(68, 0f),
    new CIPAttributeREAL(69, 0f),
    new CIPAttributeDWORD(58, 7),
    new CIPAttributeREAL(38, 0f),
    new CIPAttributeREAL(39, 0f),
    new CIPAttributeDWORD(70, 1),
    new CIPAttributeREAL(71, 0.1f),
    new CIPAttributeREAL(72, 0f),
    new CIPAttributeREAL(73, 0f),
    new CIPAttributeREAL(45, 0f),
    new CIPAttributeREAL(46, 0f),
    new CIPAttributeREAL(47, 0f),
    new CIPAttributeREAL(76, 0f),
    new CIPAttributeREAL(77, 0f),
    new CIPAttributeREAL(78, 0f),
    new CIPAttributeREAL(83, 0f),
    new CIPAttributeREAL(84, 0f),
    new CIPAttributeREAL(85, 0f),
    new CIPAttributeREAL(86, 0f),
    new CIPAttributeREAL(87, 0f),
    new CIPAttributeUINT(88, 1),
    new CIPAttributeUINT(89, 1),
    new CIPAttributeUSINT(90, 0),
    new CIPAttributeDWORD(94, 0)
            });
            // Uses the same constructor call as every other factory. Only the softwareRevision
            // value carried in differs from V1_9.
            return new CoordinateSystemRepositoryRecord(softwareRevision, name, instanceID, attributeAccessBits, attributes.ToArray());
        }
        /// <summary>
        /// Instance 2 at revision 9 is identical to V1_9 except that instanceID is 2. Both
        /// instances therefore start from the same attribute values, such as "Degrees" at ID 7 and
        /// 325 and 275 at IDs 40 and 41.
        /// </summary>
        private static IRepositoryRecord Get_Solrenex_RebelS6_060c_CS_V2_9()
        {
            var name = "Solrenex_RebelS6_060c_CS";
            // The only value that separates this record from V1_9.
            var instanceID = 2;
            var softwareRevision = 9;
            var attributeAccessBits = new AccessBits(new[] { -8388350, 0, 0 }, new[] { 1769457, 0, 0 }, new int[0], new int[0]);
            // Same entries as the instance 1 lists. Nothing in this factory tailors an attribute
            // to the second instance.
            var attributes = new List<ICIPAttribute>(new ICIPAttribute[] {
    new CIPAttributeUDINT(2, 7),
    new CIPAttributeUDINT(16, 3),
    new CIPAttributeUDINT(3, 4),
    new CIPAttributeDINT(5, 1),
    new CIPAttributeUINTLENGTH_BYTEARRAY(6, new byte[] { 1, 1, 1, 1 }),
    new CIPAttributeSTRING(7, "Degrees"),
    new CIPAttributeUINTLENGTH_REALARRAY(8, new float[] { 1, 1, 1, 1 }),
    new CIPAttributeUINTLENGTH_DINTARRAY(9, new int[] { 1, 1, 1, 1 }),
    new CIPAttributeREAL(32, 0f),
    new CIPAttributeREAL(33, 0f),
    new CIPAttributeREAL(34, 0f),
    new CIPAttributeREAL(35, 0f),
    new CIPAttributeREAL(36, 0f),
    new CIPAttributeDINT(10, 4),
    new CIPAttributeUINTLENGTH_REALARRAY(11, new float[] { 1, 1, 1, 1 }),
    new CIPAttributeUINTLENGTH_DINTARRAY(12, new int[] { 1, 1, 1, 1 }),
    new CIPAttributeREAL(40, 325.0f),
    new CIPAttributeREAL(41, 275.0f),
    new CIPAttributeREAL(42, 0f),
    new CIPAttributeREAL(43, 0f),
    new CIPAttributeREAL(44, 0f),
    new CIPAttributeREAL(64, 0f),
    new CIPAttributeREAL(65, 0f),
    new CIPAttributeREAL(66, 0f),
    new CIPAttributeREAL(67, 0f),
    new CIPAttributeREAL(68, 0f),
    new CIPAttributeREAL(69, 0f),
    new CIPAttributeDWORD(58, 7),
    new CIPAttributeREAL(38, 0f),
    new CIPAttributeREAL(39, 0f),
    new CIPAttributeDWORD(70, 1),
    new CIPAttributeREAL(71, 0.1f),
    new CIPAttributeREAL(72, 0f),
    new CIPAttributeREAL(73, 0f),
    new CIPAttributeREAL(45, 0f),
    new CIPAttributeREAL(46, 0f),
    new CIPAttributeREAL(47, 0f),
    new CIPAttributeREAL(76, 0f),
    new CIPAttributeREAL(77, 0f),
    new CIPAttributeREAL(78, 0f),
    new CIPAttributeREAL(83, 0f),
    new CIPAttributeREAL(84, 0f),
    new CIPAttributeREAL(85, 0f),
    new CIPAttributeREAL(86, 0f),
    new CIPAttributeREAL(87, 0f),
    new CIPAttributeUINT(88, 1),
    new CIPAttributeUINT(89, 1),
    new CIPAttributeUSINT(90, 0),
    new CIPAttributeDWORD(94, 0)
            });
            // Hands the constructor instance 2 with the same access bits and attribute layout as
            // instance 1.
            return new CoordinateSystemRepositoryRecord(softwareRevision, name, instanceID, attributeAccessBits, attributes.ToArray());
        }
        /// <summary>
        /// Instance 2 at revision 10 differs from V1_10 only in instanceID and from V2_9 only in
        /// softwareRevision. It completes the two-by-two set of records built in this file.
        /// </summary>
        private static IRepositoryRecord Get_Solrenex_RebelS6_060c_CS_V2_10()
        {
            var name = "Solrenex_RebelS6_060c_CS";
            // Together with the revision below, this is the only difference from the other three
            // factories.
            var instanceID = 2;
            var softwareRevision = 10;
            // Access bits are unchanged across instance and revision, so any difference in access
            // between these records cannot come from this argument.
            var attributeAccessBits = new AccessBits(new[] { -8388350, 0, 0 }, new[] { 1769457, 0, 0 }, new int[0], new int[0]);
            var attributes = new List<ICIPAttribute>(new ICIPAttribute[] {
    new CIPAttributeUDINT(2, 7),
    new CIPAttributeUDINT(16, 3),
    new CIPAttributeUDINT(3, 4),
    new CIPAttributeDINT(5, 1),
    new CIPAttributeUINTLENGTH_BYTEARRAY(6, new byte[] { 1, 1, 1, 1 }),
    new CIPAttributeSTRING(7, "Degrees"),
    new CIPAttributeUINTLENGTH_REALARRAY(8, new float[] { 1, 1, 1, 1 }),
    new CIPAttributeUINTLENGTH_DINTARRAY(9, new int[] { 1, 1, 1, 1 }),
    new CIPAttributeREAL(32, 0f),
    new CIPAttributeREAL(33, 0f),
    new CIPAttributeREAL(34, 0f),
    new CIPAttributeREAL(35, 0f),
    new CIPAttributeREAL(36, 0f),
    new CIPAttributeDINT(10, 4),
    new CIPAttributeUINTLENGTH_REALARRAY(11, new float[] { 1, 1, 1, 1 }),
    new CIPAttributeUINTLENGTH_DINTARRAY(12, new int[] { 1, 1, 1, 1 }),
    new CIPAttributeREAL(40, 325.0f),
    new CIPAttributeREAL(41, 275.0f),
    new CIPAttributeREAL(42, 0f),
    new CIPAttributeREAL(43, 0f),
    new CIPAttributeREAL(44, 0f),
    new CIPAttributeREAL(64, 0f),
    new CIPAttributeREAL(65, 0f),
    new CIPAttributeREAL(66, 0f),
    new CIPAttributeREAL(67, 0f),
    new CIPAttributeREAL(68, 0f),
    new CIPAttributeREAL(69, 0f),
    new CIPAttributeDWORD(58, 7),
    new CIPAttributeREAL(38, 0f),
    new CIPAttributeREAL(39, 0f),
    new CIPAttributeDWORD(70, 1),
    new CIPAttributeREAL(71, 0.1f),
    new CIPAttributeREAL(72, 0f),
    new CIPAttributeREAL(73, 0f),
    new CIPAttributeREAL(45, 0f),
    new CIPAttributeREAL(46, 0f),
    new CIPAttributeREAL(47, 0f),
    new CIPAttributeREAL(76, 0f),
    new CIPAttributeREAL(77, 0f),
    new CIPAttributeREAL(78, 0f),
    new CIPAttributeREAL(83, 0f),
    new CIPAttributeREAL(84, 0f),
    new CIPAttributeREAL(85, 0f),
    new CIPAttributeREAL(86, 0f),
    new CIPAttributeREAL(87, 0f),
    new CIPAttributeUINT(88, 1),
    new CIPAttributeUINT(89, 1),
    new CIPAttributeUSINT(90, 0),
    new CIPAttributeDWORD(94, 0)
            });
            // Returns a fresh record on every call. As with the other factories, no attribute
            // object from an earlier call is reused.
            return new CoordinateSystemRepositoryRecord(softwareRevision, name, instanceID, attributeAccessBits, attributes.ToArray());
        }
    }
}
