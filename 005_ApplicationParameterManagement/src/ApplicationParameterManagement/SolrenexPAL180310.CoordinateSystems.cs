/*
 * Builds four fixed repository records, all named "Solrenex_PAL180_310_CS", as static factory
 * methods on the partial SolrenexPAL180310 table. Each method fills local variables with a name, a
 * table version, an instance number, access masks and an attribute list, then passes them to a
 * CoordinateSystemRepositoryRecord constructor. The four methods cover table versions 1 and 2
 * crossed with instances 9 and 10. Their masks and attribute lists match entry for entry. They
 * share no state: every call allocates new arrays, lists and attribute objects, so changing one
 * returned record does not affect another.
 */
using System.Collections.Generic;
using ApplicationParameterManagement;

namespace ApplicationParameterManagement
{
    public partial class SolrenexPAL180310 : ARepositoryTable
    {
        /// <summary>
        /// Builds the version 1, instance 9 record. It takes no input, so its output cannot vary,
        /// and each call returns an equivalent but separate object.
        /// </summary>
        private static IRepositoryRecord Get_Solrenex_PAL180_310_CS_V1_9()
        {
            #region Create Repository Record Variables

            // The same name string appears in all four methods, so the records are told apart only
            // by the version and instance values below.
            string repositoryRecordName = "Solrenex_PAL180_310_CS";

            // Passed as the table version argument. The V1 in the method name matches this value,
            // and the V2 methods use 2.
            int tableVersion = 1;

            // Instance number, passed first to the record constructor. The methods ending in _9
            // use 9 and those ending in _10 use 10.
            int repositoryRecordInstance = 9;

            // Three-element mask array in which only the first entry is nonzero. The literal is
            // negative, so its sign bit is set as an Int32.
            int[] classAccessCIPmasks = new[]
				{
					-8388350,
					0,
					0
				};

            // Instance mask array, also three entries with only the first nonzero. All four
            // methods use these same values.
            int[] instanceAccessCIPmasks = new[]
				{
					1769457,
					0,
					0
				};

            // AccessBits takes four int arrays. The last two are passed as fresh zero-length
            // arrays on each call rather than null.
            AccessBits accessBits =
                new AccessBits(classAccessCIPmasks, instanceAccessCIPmasks, new int[0], new int[0]);

            // Each entry pairs a numeric attribute identifier with a typed value. The list is not
            // in ascending identifier order (2, 16, 3, 5, ...), and the ToArray call below keeps
            // this listed order. The array-valued entries at identifiers 6, 8, 9, 11 and 12 each
            // hold four elements.
            var attributes = new List<ICIPAttribute>
				{
					new CIPAttributeUDINT(2, 3u),
					new CIPAttributeUDINT(16, 3u),
					new CIPAttributeUDINT(3, 4u),
					new CIPAttributeDINT(5, 1),
					new CIPAttributeUINTLENGTH_BYTEARRAY(6, new byte[] {1, 1, 1, 1}),
					new CIPAttributeSTRING(7, "Degrees"),
					new CIPAttributeUINTLENGTH_REALARRAY(8, new float[] {1f, 1f, 1f, 1f}),
					new CIPAttributeUINTLENGTH_DINTARRAY(9, new int[] {1, 1, 1, 1}),
					new CIPAttributeREAL(32, 0f),
					new CIPAttributeREAL(33, 0f),
					new CIPAttributeREAL(34, 0f),
					new CIPAttributeREAL(35, 0f),
					new CIPAttributeREAL(36, 0f),
					new CIPAttributeDINT(10, 4),
					new CIPAttributeUINTLENGTH_REALARRAY(11, new float[] {1f, 1f, 1f, 1f}),
					new CIPAttributeUINTLENGTH_DINTARRAY(12, new int[] {1, 1, 1, 1}),
					new CIPAttributeREAL(40, 1175f),
					new CIPAttributeREAL(41, 1360f),
					new CIPAttributeREAL(42, 0f),
					new CIPAttributeREAL(43, 0f),
					new CIPAttributeREAL(44, 0f),
					new CIPAttributeREAL(64, 400f),
					new CIPAttributeREAL(65, 0f),
					new CIPAttributeREAL(66, 750f),
					new CIPAttributeREAL(67, 250f),
					new CIPAttributeREAL(68, 0f),
					new CIPAttributeREAL(69, -250f),
					new CIPAttributeDWORD(58, 7u),
					new CIPAttributeREAL(38, 0f),
					new CIPAttributeREAL(39, 0f),
					new CIPAttributeDWORD(70, 1u),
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
					new CIPAttributeDWORD(94, 0u)
				};

            #endregion

            // Returns the record through the IRepositoryRecord interface, with the list flattened
            // to an array of all 49 attributes. The constructor takes the instance first, then the
            // name and version, which differs from the order the locals are declared in.
            return new CoordinateSystemRepositoryRecord(repositoryRecordInstance, repositoryRecordName, tableVersion,
                accessBits,
                attributes.ToArray());
        }

        /// <summary>
        /// Matches the version 1, instance 9 builder except for the instance value. Every mask and
        /// attribute literal below repeats that method's values.
        /// </summary>
        private static IRepositoryRecord Get_Solrenex_PAL180_310_CS_V1_10()
        {
            #region Create Repository Record Variables

            string repositoryRecordName = "Solrenex_PAL180_310_CS";

            int tableVersion = 1;

            // Only value that differs from the instance 9 builder of version 1.
            int repositoryRecordInstance = 10;

            int[] classAccessCIPmasks = new[]
				{
					-8388350,
					0,
					0
				};

            int[] instanceAccessCIPmasks = new[]
				{
					1769457,
					0,
					0
				};

            AccessBits accessBits =
                new AccessBits(classAccessCIPmasks, instanceAccessCIPmasks, new int[0], new int[0]);

            // Identical to the list in the first builder. Changing one attribute default here
            // leaves the other three methods unchanged unless the same edit is made in each.
            var attributes = new List<ICIPAttribute>
				{
					new CIPAttributeUDINT(2, 3u),
					new CIPAttributeUDINT(16, 3u),
					new CIPAttributeUDINT(3, 4u),
					new CIPAttributeDINT(5, 1),
					new CIPAttributeUINTLENGTH_BYTEARRAY(6, new byte[] {1, 1, 1, 1}),
					new CIPAttributeSTRING(7, "Degrees"),
					new CIPAttributeUINTLENGTH_REALARRAY(8, new float[] {1f, 1f, 1f, 1f}),
					new CIPAttributeUINTLENGTH_DINTARRAY(9, new int[] {1, 1, 1, 1}),
					new CIPAttributeREAL(32, 0f),
					new CIPAttributeREAL(33, 0f),
					new CIPAttributeREAL(34, 0f),
					new CIPAttributeREAL(35, 0f),
					new CIPAttributeREAL(36, 0f),
					new CIPAttributeDINT(10, 4),
					new CIPAttributeUINTLENGTH_REALARRAY(11, new float[] {1f, 1f, 1f, 1f}),
					new CIPAttributeUINTLENGTH_DINTARRAY(12, new int[] {1, 1, 1, 1}),
					new CIPAttributeREAL(40, 1175f),
					new CIPAttributeREAL(41, 1360f),
					new CIPAttributeREAL(42, 0f),
					new CIPAttributeREAL(43, 0f),
					new CIPAttributeREAL(44, 0f),
					new CIPAttributeREAL(64, 400f),
					new CIPAttributeREAL(65, 0f),
					new CIPAttributeREAL(66, 750f),
					new CIPAttributeREAL(67, 250f),
					new CIPAttributeREAL(68, 0f),
					new CIPAttributeREAL(69, -250f),
					new CIPAttributeDWORD(58, 7u),
					new CIPAttributeREAL(38, 0f),
					new CIPAttributeREAL(39, 0f),
					new CIPAttributeDWORD(70, 1u),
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
					new CIPAttributeDWORD(94, 0u)
				};

            #endregion

            // Returns a new record whose attributes array is built from this call's own list.
            return new CoordinateSystemRepositoryRecord(repositoryRecordInstance, repositoryRecordName, tableVersion,
                accessBits,
                attributes.ToArray());
        }

        /// <summary>
        /// Version 2 counterpart of the first method: only tableVersion changes, and the instance
        /// stays 9.
        /// </summary>
        private static IRepositoryRecord Get_Solrenex_PAL180_310_CS_V2_9()
        {
            #region Create Repository Record Variables

            string repositoryRecordName = "Solrenex_PAL180_310_CS";

            // The version is carried only in this argument. The masks and attributes do not change
            // between versions 1 and 2.
            int tableVersion = 2;

            int repositoryRecordInstance = 9;

            int[] classAccessCIPmasks = new[]
				{
					-8388350,
					0,
					0
				};

            int[] instanceAccessCIPmasks = new[]
				{
					1769457,
					0,
					0
				};

            AccessBits accessBits =
                new AccessBits(classAccessCIPmasks, instanceAccessCIPmasks, new int[0], new int[0]);

            // Same 49 entries in the same order as the version 1 lists, so version 2 records
            // expose the same attribute values.
            var attributes = new List<ICIPAttribute>
				{
					new CIPAttributeUDINT(2, 3u),
					new CIPAttributeUDINT(16, 3u),
					new CIPAttributeUDINT(3, 4u),
					new CIPAttributeDINT(5, 1),
					new CIPAttributeUINTLENGTH_BYTEARRAY(6, new byte[] {1, 1, 1, 1}),
					new CIPAttributeSTRING(7, "Degrees"),
					new CIPAttributeUINTLENGTH_REALARRAY(8, new float[] {1f, 1f, 1f, 1f}),
					new CIPAttributeUINTLENGTH_DINTARRAY(9, new int[] {1, 1, 1, 1}),
					new CIPAttributeREAL(32, 0f),
					new CIPAttributeREAL(33, 0f),
					new CIPAttributeREAL(34, 0f),
					new CIPAttributeREAL(35, 0f),
					new CIPAttributeREAL(36, 0f),
					new CIPAttributeDINT(10, 4),
					new CIPAttributeUINTLENGTH_REALARRAY(11, new float[] {1f, 1f, 1f, 1f}),
					new CIPAttributeUINTLENGTH_DINTARRAY(12, new int[] {1, 1, 1, 1}),
					new CIPAttributeREAL(40, 1175f),
					new CIPAttributeREAL(41, 1360f),
					new CIPAttributeREAL(42, 0f),
					new CIPAttributeREAL(43, 0f),
					new CIPAttributeREAL(44, 0f),
					new CIPAttributeREAL(64, 400f),
					new CIPAttributeREAL(65, 0f),
					new CIPAttributeREAL(66, 750f),
					new CIPAttributeREAL(67, 250f),
					new CIPAttributeREAL(68, 0f),
					new CIPAttributeREAL(69, -250f),
					new CIPAttributeDWORD(58, 7u),
					new CIPAttributeREAL(38, 0f),
					new CIPAttributeREAL(39, 0f),
					new CIPAttributeDWORD(70, 1u),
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
					new CIPAttributeDWORD(94, 0u)
				};

            #endregion

            return new CoordinateSystemRepositoryRecord(repositoryRecordInstance, repositoryRecordName, tableVersion,
                accessBits,
                attributes.ToArray());
        }

        /// <summary>
        /// Version 2, instance 10 builder, which combines the two values that set the other three
        /// methods apart.
        /// </summary>
        private static IRepositoryRecord Get_Solrenex_PAL180_310_CS_V2_10()
        {
            #region Create Repository Record Variables

            string repositoryRecordName = "Solrenex_PAL180_310_CS";

            int tableVersion = 2;

            // Together with tableVersion 2 above, this gives the pair (2, 10), the last of the
            // four combinations of versions 1 and 2 and instances 9 and 10.
            int repositoryRecordInstance = 10;

            int[] classAccessCIPmasks = new[]
				{
					-8388350,
					0,
					0
				};

            int[] instanceAccessCIPmasks = new[]
				{
					1769457,
					0,
					0
				};

            AccessBits accessBits =
                new AccessBits(classAccessCIPmasks, instanceAccessCIPmasks, new int[0], new int[0]);

            // Again identical to the other three lists, including the "Degrees" string at
            // identifier 7 and the REAL values 1175, 1360, 400, 750, 250 and -250.
            var attributes = new List<ICIPAttribute>
				{
					new CIPAttributeUDINT(2, 3u),
					new CIPAttributeUDINT(16, 3u),
					new CIPAttributeUDINT(3, 4u),
					new CIPAttributeDINT(5, 1),
					new CIPAttributeUINTLENGTH_BYTEARRAY(6, new byte[] {1, 1, 1, 1}),
					new CIPAttributeSTRING(7, "Degrees"),
					new CIPAttributeUINTLENGTH_REALARRAY(8, new float[] {1f, 1f, 1f, 1f}),
					new CIPAttributeUINTLENGTH_DINTARRAY(9, new int[] {1, 1, 1, 1}),
					new CIPAttributeREAL(32, 0f),
					new CIPAttributeREAL(33, 0f),
					new CIPAttributeREAL(34, 0f),
					new CIPAttributeREAL(35, 0f),
					new CIPAttributeREAL(36, 0f),
					new CIPAttributeDINT(10, 4),
					new CIPAttributeUINTLENGTH_REALARRAY(11, new float[] {1f, 1f, 1f, 1f}),
					new CIPAttributeUINTLENGTH_DINTARRAY(12, new int[] {1, 1, 1, 1}),
					new CIPAttributeREAL(40, 1175f),
					new CIPAttributeREAL(41, 1360f),
					new CIPAttributeREAL(42, 0f),
					new CIPAttributeREAL(43, 0f),
					new CIPAttributeREAL(44, 0f),
					new CIPAttributeREAL(64, 400f),
					new CIPAttributeREAL(65, 0f),
					new CIPAttributeREAL(66, 750f),
					new CIPAttributeREAL(67, 250f),
					new CIPAttributeREAL(68, 0f),
					new CIPAttributeREAL(69, -250f),
					new CIPAttributeDWORD(58, 7u),
					new CIPAttributeREAL(38, 0f),
					new CIPAttributeREAL(39, 0f),
					new CIPAttributeDWORD(70, 1u),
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
					new CIPAttributeDWORD(94, 0u)
				};

            #endregion

            // Same construction as the other three methods; only the version and instance
            // arguments passed here differ.
            return new CoordinateSystemRepositoryRecord(repositoryRecordInstance, repositoryRecordName, tableVersion,
                accessBits,
                attributes.ToArray());
        }
    }
}
