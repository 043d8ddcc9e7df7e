/*
 * Supplies prebuilt parameter records for six joint axes and one coordinate system, each produced
 * on demand by a private static builder. The constructor fills two inherited dictionaries: one
 * maps each version-0 key to its version-1 key, the other maps each version-1 key to the builder
 * delegate for that record. An axis builder wraps four int arrays in an AccessBits, lists typed
 * attributes by numeric ID, and passes both with revision, catalog string, name and version to
 * AxisRepositoryRecord. The coordinate-system builders do the same with
 * CoordinateSystemRepositoryRecord. Nothing is cached or shared: every builder call and every
 * GetThisTable call allocates new objects.
 */
using System;
using System.Collections.Generic;


namespace ApplicationParameterManagement
{
    /// <summary>
    /// Adds no fields of its own. Everything it knows sits in the literals inside the builders and
    /// in the two dictionaries the constructor assigns, and nothing in the class reads those
    /// dictionaries back. Supporting another joint, catalog string or revision takes three
    /// coordinated edits: a new builder, an entry for its versioned key in ManagedObjectRecords,
    /// and, if callers use version 0, an alias in UseLatestAPMKeyToVersionedAPMKey.
    /// </summary>
    public class SolrenexNJ40250 : ARepositoryTable
    {
        /// <summary>
        /// Produces the J1 record and builds every array, list and attribute object anew on each
        /// call, so two calls return records that share no mutable state. It runs only when the
        /// delegate stored under its version-1 key is invoked. The method name echoes the key
        /// parts, but only the four values below and the key in the constructor decide what is
        /// stored and where it is found.
        /// </summary>
        private static IRepositoryRecord Get_Solrenex_NJ40_250_J1_V1_2198_S086_ERS3_13()
        {
            // Has to match the name in both J1 keys in the constructor. Nothing compares them, so
            // a mismatch yields a record whose own name differs from the key it is stored under.
            string AxisName = "Solrenex_NJ40_250_J1";
            // Only version 1 has a builder. The version-0 J1 key is an alias that
            // UseLatestAPMKeyToVersionedAPMKey points at version 1, so bumping this number alone
            // would leave both constructor dictionaries pointing at a key whose record reports a
            // different version.
            int Version = 1;
            // J1 and J2 carry this catalog string, J3 and J4 share a second one, and J5 and J6 a
            // third. Each builder's string must match the third argument of its two APMAxisKey
            // entries.
            string ServoCatalogNo = "2198-S086-ERS3";
            // Revision 13 is used for every axis record and key in this table.
            // AxisRepositoryRecord takes the revision first and the name third, whereas APMAxisKey
            // takes name, version, catalog string, revision, so a record added by copying must
            // keep both orders straight.
            int ServoRevision = 13;

            // Holds five words, the same in all six axis builders. C# requires an array
            // initializer to match the length in brackets exactly, so adding or removing a word
            // also means changing the 5. Every value here is below 0x80000000, so each is an
            // ordinary int literal and needs no cast.
            int[] ovAttr = new int[5] { 0x1A1F, 0x2001600, 0x400, 0x1FFE0580, 0x39E };
            // A hex literal above 0x7FFFFFFF has type uint, and converting such a constant to int
            // fails to compile unless it sits inside unchecked. The cast keeps the 32-bit pattern
            // and moves the top bit into the sign. Worked values: 0xF7FFFFFF is stored as
            // -134217729 and 0xEFFFFDFF as -268435969. The last of the five words is zero.
            int[] writeAttrClassServo = new int[5] { unchecked((int)0xF7FFFFFF), 0x30FF9FBF, unchecked((int)0xEFFFFDFF), 0x6FFF, 0x0 };
            // Holds twenty words with no difference between joints. The reinterpretation gives
            // 0xC0000002 as -1073741822, 0xFFFFFFFF as -1, 0xFDFFFFFF as -33554433 and 0xFFFFFE00
            // as -512, while literals such as 0xFFC7F and 0xE stay positive and need no cast. The
            // last four words are zero, and since the length is fixed at 20, a new word can only
            // replace one of them or come with a larger declared size.
            int[] writeAttrInstServo = new int[20] { unchecked((int)0xC0000002), 0xFFC7F, unchecked((int)0xFB023F80), 0x1FFFC8FF, 0x4080280, unchecked((int)0xDE600000), unchecked((int)0x8DE21FE7), 0x3F000F02, unchecked((int)0xFF07C9E8), unchecked((int)0xFFFFFFFF), unchecked((int)0xFDFFFFFF), 0xE, unchecked((int)0xFFFFFE00), unchecked((int)0xFFFFFFFF), unchecked((int)0xFFFFFFFF), 0x7, 0x0, 0x0, 0x0, 0x0 };
            // Also twenty words and identical in every axis builder, with the final nine zero.
            // Only 0xFF7BF76E and 0xD3F00073 exceed int range and take unchecked casts; the other
            // nine nonzero words are plain int literals.
            int[] writeAttrClassMotionAxis = new int[20] { 0x38070, unchecked((int)0xFF7BF76E), unchecked((int)0xD3F00073), 0x120980, 0xF800090, 0xA76F, 0x1F00, 0x3003E7FB, 0x144008, 0xFFF50, 0x1FC7FF, 0x0, 0x0, 0x0, 0x0, 0x0, 0x0, 0x0, 0x0, 0x0 };

            // The argument order is ovAttr, class servo, instance servo, class motion axis. The
            // last two are both 20-word int arrays, so swapping them would still compile; this
            // line is the only thing keeping them in place. Because the arrays are created per
            // call, no two records ever hold the same array instance, whatever AccessBits does
            // with the references.
            AccessBits accessBits = new AccessBits(ovAttr, writeAttrClassServo, writeAttrInstServo, writeAttrClassMotionAxis);

            // Each entry pairs an attribute ID, the first constructor argument, with a value whose
            // wrapper class fixes its type. The order is neither sorted nor grouped, and each ID
            // appears once; nothing here checks for repeats. Float literals round to the nearest
            // single, so 0.155000001f and 0.155f give the same float. Literals tied by hand: 326
            // is minus 325, 333 is minus 332, 115 equals 116, 118 equals 119, 485 equals 486, 337
            // and 553 equal 332, and 334 is 0.9 × 332 (166.643829 × 0.9 ≈ 149.979446).
            List<ICIPAttribute> attributes = new List<ICIPAttribute>
            {
                new CIPAttributeUSINT(30, 2),
                new CIPAttributeUSINT(31, 2),
                new CIPAttributeUSINT(1313, 0),
                new CIPAttributeSTRING(251, "<none>"),
                new CIPAttributeUSINT(1413, 8),
                new CIPAttributeUSINT(1315, 1),
                new CIPAttributeUSINT(45, 0),
                new CIPAttributeREAL(82, 1000.000000f),
                new CIPAttributeSTRING(80, "Degrees"),
                new CIPAttributeREAL(81, 0.25000000f),
                new CIPAttributeDINT(84, 1000000),
                new CIPAttributeUSINT(85, 0),
                new CIPAttributeUSINT(86, 1),
                new CIPAttributeUSINT(87, 0),
                new CIPAttributeDWORD(88, 0),
                new CIPAttributeREAL(89, 0.000000f),
                new CIPAttributeREAL(90, 0.000000f),
                new CIPAttributeREAL(112, 0.000000f),
                new CIPAttributeREAL(113, 0.000000f),
                new CIPAttributeREAL(114, 198.486496f),
                new CIPAttributeREAL(115, 1110.066162f),
                new CIPAttributeREAL(116, 1110.066162f),
                new CIPAttributeUSINT(117, 0),
                new CIPAttributeDWORD(21, 1),
                new CIPAttributeREAL(22, 0.10000000f),
                new CIPAttributeREAL(215, 100.000000f),
                new CIPAttributeREAL(216, 100.000000f),
                new CIPAttributeREAL(227, 3.92564416f),
                new CIPAttributeREAL(228, 0.0259459466f),
                new CIPAttributeREAL(231, 0.000000f),
                new CIPAttributeREAL(232, 0.000000f),
                new CIPAttributeREAL(421, 0.000000f),
                new CIPAttributeREAL(423, 0.000000f),
                new CIPAttributeREAL(193, 0.000000f),
                new CIPAttributeREAL(194, 0.000000f),
                new CIPAttributeREAL(195, 100.000000f),
                new CIPAttributeREAL(196, 1.00000000f),
                new CIPAttributeREAL(200, 0.0005253502f),
                new CIPAttributeREAL(197, 18.934385f),
                new CIPAttributeREAL(198, 75.73754f),
                new CIPAttributeREAL(321, 0.000000f),
                new CIPAttributeREAL(325, 311.351349f),
                new CIPAttributeREAL(326, -311.351349f),
                new CIPAttributeREAL(327, 210.162155f),
                new CIPAttributeREAL(329, 2.33513522f),
                new CIPAttributeREAL(332, 166.643829f),
                new CIPAttributeREAL(333, -166.643829f),
                new CIPAttributeREAL(334, 149.979446f),
                new CIPAttributeREAL(337, 166.643829f),
                new CIPAttributeREAL(338, 0.10000000f),
                new CIPAttributeREAL(352, 0.000000f),
                new CIPAttributeWORD(356, 2),
                new CIPAttributeREAL(118, 6208.21533f),
                new CIPAttributeREAL(119, 6208.21533f),
                new CIPAttributeDWORD(120, 7),
                new CIPAttributeREAL(44, 1.00000000f),
                new CIPAttributeREAL(485, 3171.61768f),
                new CIPAttributeREAL(486, 3171.61768f),
                new CIPAttributeREAL(442, 0.000000f),
                new CIPAttributeREAL(445, 0.000000f),
                new CIPAttributeBYTE(446, 0),
                new CIPAttributeREAL(465, 640.000000f),
                new CIPAttributeREAL(466, 0.0100000000f),
                new CIPAttributeBYTE(467, 0),
                new CIPAttributeREAL(471, 2.33513522f),
                new CIPAttributeREAL(496, 0.272651523f),
                new CIPAttributeREAL(502, 600.000000f),
                new CIPAttributeREAL(503, 0.000000f),
                new CIPAttributeREAL(506, 1000000.000000f),
                new CIPAttributeREAL(508, 200.000000f),
                new CIPAttributeREAL(509, 0.000000f),
                new CIPAttributeREAL(510, 10.0000000f),
                new CIPAttributeREAL(511, 0.000000f),
                new CIPAttributeREAL(525, 0.000000f),
                new CIPAttributeREAL(527, 0.000000f),
                new CIPAttributeREAL(554, 1000.000000f),
                new CIPAttributeUSINT(610, 1),
                new CIPAttributeUSINT(614, 0),
                new CIPAttributeREAL(615, 0.155000001f),
                new CIPAttributeREAL(616, 0.0289999992f),
                new CIPAttributeREAL(628, 0.000000f),
                new CIPAttributeREAL(636, 0.000000f),
                new CIPAttributeUSINT(647, 0),
                new CIPAttributeUSINT(646, 0),
                new CIPAttributeUINTLENGTH_BYTEARRAY(672, new byte[] { 0xFF, 0xFF, 0x04, 0x04, 0x02, 0x04, 0xFF, 0x04, 0x02, 0x02, 0x04, 0x04, 0xFF, 0x04, 0x02, 0xFF, 0x04, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0x02, 0xFF, 0xFF, 0xFF, 0xFF, 0x04, 0xFF, 0xFF, 0xFF, 0xFF, 0x02, 0x04, 0x02, 0x04, 0xFF, 0x02, 0x04, 0xFF, 0x02, 0x04, 0xFF, 0x04, 0x02, 0x04, 0x02, 0x04, 0xFF, 0x02, 0x02, 0x02, 0xFF, 0xFF, 0x02, 0x01, 0x02, 0x02, 0xFF, 0xFF, 0xFF, 0x02, 0xFF, 0xFF }),
                new CIPAttributeUINTLENGTH_BYTEARRAY(908, new byte[] { 0xFF, 0x04, 0x02, 0xFF, 0xFF, 0x04, 0x01, 0x04, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0x04, 0xFF, 0x04, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF }),
                new CIPAttributeREAL(695, 120.000000f),
                new CIPAttributeREAL(697, 110.000000f),
                new CIPAttributeREAL(699, 110.000000f),
                new CIPAttributeREAL(781, 0.000000f),
                new CIPAttributeREAL(782, 0.000000f),
                new CIPAttributeREAL(790, 0.000000f),
                new CIPAttributeREAL(825, 0.000000f),
                new CIPAttributeREAL(827, 0.000000f),
                new CIPAttributeREAL(828, 1.00000000f),
                new CIPAttributeREAL(562, 100.000000f),
                new CIPAttributeUDINT(1314, 5610),
                new CIPAttributeUSINT(1316, 0),
                new CIPAttributeUSINT(1317, 0),
                new CIPAttributeREAL(1318, 400.000000f),
                new CIPAttributeREAL(1319, 14.6000004f),
                new CIPAttributeREAL(1320, 24.3300000f),
                new CIPAttributeREAL(1321, 7.53982258f),
                new CIPAttributeREAL(1322, 100.000000f),
                new CIPAttributeUSINT(1323, 0),
                new CIPAttributeREAL(1324, 0.000000f),
                new CIPAttributeREAL(1325, 70.0000000f),
                new CIPAttributeREAL(1326, 1.00000000f),
                new CIPAttributeREAL(1327, 0.310000002f),
                new CIPAttributeREAL(1328, 0.004600000f),
                new CIPAttributeUINT(1329, 10),
                new CIPAttributeREAL(1330, 0.0077990000f),
                new CIPAttributeREAL(1331, 5400.00000f),
                new CIPAttributeREAL(1332, 5400.00000f),
                new CIPAttributeREAL(1339, 18.0000000f),
                new CIPAttributeREAL(1340, 1.23099995f),
                new CIPAttributeREAL(1341, 74.3742599f),
                new CIPAttributeUSINT(1411, 0),
                new CIPAttributeUSINT(1414, 0),
                new CIPAttributeUSINT(1415, 1),
                new CIPAttributeUDINT(1416, 524288),
                new CIPAttributeUDINT(1417, 1),
                new CIPAttributeUDINT(1418, 1),
                new CIPAttributeREAL(1434, 8148.73291f),
                new CIPAttributeREAL(1435, 0.000000f),
                new CIPAttributeUINTLENGTH_REALARRAY(2310, new float[] {100.000000f, 100.000000f, 100.000000f, 100.000000f, 100.000000f, 100.000000f, 100.000000f, 100.000000f }),
                new CIPAttributeUINT(2403, 1),
                new CIPAttributeUINT(2404, 1),
                new CIPAttributeUINTLENGTH_UINTARRAY(46, new ushort[] {520, 259, 131, 1402, 493, 494, 135 }),
                new CIPAttributeUINTLENGTH_UINTARRAY(47, new ushort[] {491 }),
                new CIPAttributeUSINT(70, 0),
                new CIPAttributeUSINT(1370, 2),
                new CIPAttributeUSINT(1373, 0),
                new CIPAttributeUSINT(71, 0),
                new CIPAttributeREAL(72, 360.000000f),
                new CIPAttributeREAL(73, 1.00000000f),
                new CIPAttributeREAL(74, 1.00000000f),
                new CIPAttributeREAL(75, 1.00000000f),
                new CIPAttributeREAL(76, 1000.00000f),
                new CIPAttributeDINT(78, 360000),
                new CIPAttributeUSINT(79, 0),
                new CIPAttributeREAL(170, 0.000000f),
                new CIPAttributeREAL(171, 0.000000f),
                new CIPAttributeREAL(187, 0.000000f),
                new CIPAttributeREAL(188, 0.000000f),
                new CIPAttributeREAL(206, 0.0077990000f),
                new CIPAttributeUSINT(190, 0),
                new CIPAttributeUSINT(191, 0),
                new CIPAttributeUSINT(201, 1),
                new CIPAttributeUSINT(202, 1),
                new CIPAttributeUSINT(250, 2),
                new CIPAttributeREAL(498, 0.000000f),
                new CIPAttributeREAL(499, 0.000000f),
                new CIPAttributeREAL(500, 0.000000f),
                new CIPAttributeREAL(441, 18.934385f),
                new CIPAttributeREAL(461, 75.73754f),
                new CIPAttributeREAL(462, 0.000000f),
                new CIPAttributeUDINT(706, 1),
                new CIPAttributeREAL(707, 100.000000f),
                new CIPAttributeUDINT(708, 4),
                new CIPAttributeUINTLENGTH_BYTEARRAY(29, new byte[] { 0xFF, 0x02, 0x02, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF }),
                new CIPAttributeUSINT(92, 0),
                new CIPAttributeREAL(205, 0.000000f),
                new CIPAttributeREAL(186, 0.000000f),
                new CIPAttributeREAL(93, 180.000000f),
                new CIPAttributeREAL(94, -180.000000f),
                new CIPAttributeWORD(189, 323),
                new CIPAttributeREAL(561, 0.000000f),
                new CIPAttributeREAL(169, 18.934385f),
                new CIPAttributeREAL(469, 0.000000f),
                new CIPAttributeDINT(1371, 13875),
                new CIPAttributeDINT(1372, 100),
                new CIPAttributeREAL(1374, 1.00000000f),
                new CIPAttributeUSINT(1375, 0),
                new CIPAttributeREAL(1376, 1.00000000f),
                new CIPAttributeUSINT(1377, 0),
                new CIPAttributeREAL(252, 366.768555f),
                new CIPAttributeREAL(253, 0.000505819021f),
                new CIPAttributeREAL(254, 57.0000000f),
                new CIPAttributeREAL(109, 1.00000000f),
                new CIPAttributeUSINT(111, 1),
                new CIPAttributeUSINT(203, 0),
                new CIPAttributeREAL(204, 1.00000000f),
                new CIPAttributeREAL(553, 166.643829f),
                new CIPAttributeUSINT(563, 0),
                new CIPAttributeUSINT(805, 2),
                new CIPAttributeREAL(806, 200.000000f),
                new CIPAttributeREAL(807, 0.000000f),
                new CIPAttributeREAL(809, 0.500000000f),
                new CIPAttributeDWORD(108, 2),
                new CIPAttributeUSINT(590, 0),
                new CIPAttributeREAL(591, 0.000000f),
                new CIPAttributeREAL(592, 0.000000f),
                new CIPAttributeREAL(594, 0.000000f),
                new CIPAttributeREAL(608, 1.00000000f),
                new CIPAttributeREAL(609, 0.000000f),
                new CIPAttributeUSINT(836, 1),
                new CIPAttributeREAL(837, 4000.00000f),
                new CIPAttributeREAL(838, 360.000000f),
                new CIPAttributeREAL(839, 5.00000000f),
                new CIPAttributeREAL(617, 0.000000f),
                new CIPAttributeUSINT(765, 1),
                new CIPAttributeREAL(255, 730.000000f),
                new CIPAttributeUSINT(618, 1),
                new CIPAttributeUSINT(759, 0),
                new CIPAttributeUSINT(766, 0),
                new CIPAttributeUSINT(767, 0),
                new CIPAttributeUSINT(589, 0),
                new CIPAttributeREAL(1074, 1.00000000f),
                new CIPAttributeREAL(1075, 1000.00000f),
                new CIPAttributeREAL(1076, 460.000000f),
                new CIPAttributeREAL(1077, 600.000000f),
                new CIPAttributeUSINT(1008, 0),
                new CIPAttributeREAL(768, 8.5000000f),
                new CIPAttributeREAL(769, 0.707000017f),
                new CIPAttributeREAL(770, 0.000000f),
                new CIPAttributeREAL(771, 1.00000000f),
                new CIPAttributeREAL(772, 0.000000f),
                new CIPAttributeREAL(773, 0.707000017f),
                new CIPAttributeREAL(774, 0.000000f),
                new CIPAttributeREAL(775, 1.00000000f),
                new CIPAttributeREAL(512, 0.000000f),
                new CIPAttributeREAL(513, 0.000000f),
                new CIPAttributeREAL(514, 0.000000f),
                new CIPAttributeREAL(852, 0.707000017f),
                new CIPAttributeREAL(853, 0.000000f),
                new CIPAttributeREAL(854, 1.00000000f),
                new CIPAttributeREAL(855, 0.707000017f),
                new CIPAttributeREAL(856, 0.000000f),
                new CIPAttributeREAL(857, 1.00000000f),
                new CIPAttributeREAL(858, 0.707000017f),
                new CIPAttributeREAL(859, 0.000000f),
                new CIPAttributeREAL(860, 1.00000000f),
                new CIPAttributeREAL(861, 0.707000017f),
                new CIPAttributeREAL(862, 0.000000f),
                new CIPAttributeREAL(863, 1.00000000f),
                new CIPAttributeUSINT(845, 4),
                new CIPAttributeREAL(846, 0.100000001f),
                new CIPAttributeREAL(847, 151.475082f),
                new CIPAttributeREAL(848, 0.707000017f),
                new CIPAttributeREAL(849, 0.707000017f),
                new CIPAttributeREAL(1018, 0.000000f),
                new CIPAttributeREAL(819, 46.7027054f),
                new CIPAttributeREAL(820, 100.000000f),
                new CIPAttributeREAL(821, 1.00000000f),
                new CIPAttributeREAL(822, 0.000000f),
                new CIPAttributeREAL(823, 0.000000f),
                new CIPAttributeREAL(865, 0.000000f),
                new CIPAttributeREAL(866, 0.707000017f),
                new CIPAttributeREAL(867, 0.000000f),
                new CIPAttributeREAL(868, 1.00000000f),
                new CIPAttributeUSINT(77, 1)
            };

            // ToArray copies the list into a new array of exactly its count, so the record gets
            // the entries in the order written and the local list is then dropped. More hand-kept
            // ties in this list: 206 equals 1330 (0.0077990000), 471 equals 329, 169 and 441 equal
            // 197, 198 is 4 × 197 (18.934385 × 4 ≈ 75.73754), 461 equals 198, 847 is 8 × 197 (≈
            // 151.475082), and 329 is 90 × 228 (0.0259459466 × 90 ≈ 2.33513522).
            return new AxisRepositoryRecord(ServoRevision, ServoCatalogNo, AxisName, Version, accessBits, attributes.ToArray());
        }

        /// <summary>
        /// Produces the J2 record with the same catalog string, revision, access arrays and
        /// attribute layout as J1; only tuned values inside the attribute list differ. Like every
        /// builder, it allocates everything per call and is reached only through its delegate in
        /// ManagedObjectRecords.
        /// </summary>
        private static IRepositoryRecord Get_Solrenex_NJ40_250_J2_V1_2198_S086_ERS3_13()
        {
            // Matches the first argument of both J2 keys. The builder's method name is never
            // compared with it, so renaming the method changes nothing but the delegate reference
            // in the constructor.
            string AxisName = "Solrenex_NJ40_250_J2";
            // Same version as J1. Keeping every record at 1 keeps the version-0 aliases, which all
            // point at 1, valid for this axis.
            int Version = 1;
            // Same catalog string as J1, which is why the J1 and J2 keys differ only by name.
            string ServoCatalogNo = "2198-S086-ERS3";
            // Revision 13, matching the fourth argument of both J2 keys. A record for another
            // revision would need its own builder and its own key, since the key includes the
            // revision.
            int ServoRevision = 13;

            // A copy of the J1 word array. The six axis builders repeat these literals rather than
            // share one array, so a change meant for all axes has to be made six times.
            int[] ovAttr = new int[5] { 0x1A1F, 0x2001600, 0x400, 0x1FFE0580, 0x39E };
            // Same five words as every other axis builder. 0x30FF9FBF and 0x6FFF fit in int and
            // stay uncast, while the two words above 0x7FFFFFFF need unchecked.
            int[] writeAttrClassServo = new int[5] { unchecked((int)0xF7FFFFFF), 0x30FF9FBF, unchecked((int)0xEFFFFDFF), 0x6FFF, 0x0 };
            // Identical to the J1 twenty-word array. 0x8DE21FE7 and 0xFF07C9E8 have the top bit
            // set, so they land in the int as negative numbers; for example, 0xFF07C9E8 becomes
            // -16266776.
            int[] writeAttrInstServo = new int[20] { unchecked((int)0xC0000002), 0xFFC7F, unchecked((int)0xFB023F80), 0x1FFFC8FF, 0x4080280, unchecked((int)0xDE600000), unchecked((int)0x8DE21FE7), 0x3F000F02, unchecked((int)0xFF07C9E8), unchecked((int)0xFFFFFFFF), unchecked((int)0xFDFFFFFF), 0xE, unchecked((int)0xFFFFFE00), unchecked((int)0xFFFFFFFF), unchecked((int)0xFFFFFFFF), 0x7, 0x0, 0x0, 0x0, 0x0 };
            // Identical to J1's. The nine trailing zeros are part of the fixed length of 20 and
            // must stay for the initializer to compile.
            int[] writeAttrClassMotionAxis = new int[20] { 0x38070, unchecked((int)0xFF7BF76E), unchecked((int)0xD3F00073), 0x120980, 0xF800090, 0xA76F, 0x1F00, 0x3003E7FB, 0x144008, 0xFFF50, 0x1FC7FF, 0x0, 0x0, 0x0, 0x0, 0x0, 0x0, 0x0, 0x0, 0x0 };

            // Same construction as for J1, with new arrays and the same argument order, so the J1
            // and J2 records carry equal but separate access data.
            AccessBits accessBits = new AccessBits(ovAttr, writeAttrClassServo, writeAttrInstServo, writeAttrClassMotionAxis);

            // Compared with J1, this list changes 112 and 113 to 10 and 1, 193 and 194 to 30 and
            // 50, 446 to 1, 93 and 94 to 125 and -60, 1314 to 5611, and 1371 and 1372 to 144 and
            // 1. It also changes the tuned REALs at 114 to 116, 118, 119, 227, 228, 252, 325 to
            // 337, 442, 465, 471, 485, 486, 496, 502, 503, 806, 819 and most of 1319 to 1341. 589
            // and 590 become 1, with 591, 592 and 594 set. 441 is 20, the only axis where it does
            // not equal 197.
            List<ICIPAttribute> attributes = new List<ICIPAttribute>
            {
                new CIPAttributeUSINT(30, 2),
                new CIPAttributeUSINT(31, 2),
                new CIPAttributeUSINT(1313, 0),
                new CIPAttributeSTRING(251, "<none>"),
                new CIPAttributeUSINT(1413, 8),
                new CIPAttributeUSINT(1315, 1),
                new CIPAttributeUSINT(45, 0),
                new CIPAttributeREAL(82, 1000.000000f),
                new CIPAttributeSTRING(80, "Degrees"),
                new CIPAttributeREAL(81, 0.25000000f),
                new CIPAttributeDINT(84, 1000000),
                new CIPAttributeUSINT(85, 0),
                new CIPAttributeUSINT(86, 1),
                new CIPAttributeUSINT(87, 0),
                new CIPAttributeDWORD(88, 0),
                new CIPAttributeREAL(89, 0.000000f),
                new CIPAttributeREAL(90, 0.000000f),
                new CIPAttributeREAL(112, 10.0000000f),
                new CIPAttributeREAL(113, 1.00000000f),
                new CIPAttributeREAL(114, 191.25000f),
                new CIPAttributeREAL(115, 1475.65417f),
                new CIPAttributeREAL(116, 1475.65417f),
                new CIPAttributeUSINT(117, 0),
                new CIPAttributeDWORD(21, 1),
                new CIPAttributeREAL(22, 0.10000000f),
                new CIPAttributeREAL(215, 100.000000f),
                new CIPAttributeREAL(216, 100.000000f),
                new CIPAttributeREAL(227, 3.78252172f),
                new CIPAttributeREAL(228, 0.0250000004f),
                new CIPAttributeREAL(231, 0.000000f),
                new CIPAttributeREAL(232, 0.000000f),
                new CIPAttributeREAL(421, 0.000000f),
                new CIPAttributeREAL(423, 0.000000f),
                new CIPAttributeREAL(193, 30.0000000f),
                new CIPAttributeREAL(194, 50.0000000f),
                new CIPAttributeREAL(195, 100.000000f),
                new CIPAttributeREAL(196, 1.00000000f),
                new CIPAttributeREAL(200, 0.0005253502f),
                new CIPAttributeREAL(197, 18.934385f),
                new CIPAttributeREAL(198, 75.73754f),
                new CIPAttributeREAL(321, 0.000000f),
                new CIPAttributeREAL(325, 300.000000f),
                new CIPAttributeREAL(326, -300.000000f),
                new CIPAttributeREAL(327, 202.500000f),
                new CIPAttributeREAL(329, 2.25000000f),
                new CIPAttributeREAL(332, 169.684677f),
                new CIPAttributeREAL(333, -169.684677f),
                new CIPAttributeREAL(334, 152.716202f),
                new CIPAttributeREAL(337, 169.684677f),
                new CIPAttributeREAL(338, 0.10000000f),
                new CIPAttributeREAL(352, 0.000000f),
                new CIPAttributeWORD(356, 2),
                new CIPAttributeREAL(118, 11385.9102f),
                new CIPAttributeREAL(119, 11385.9102f),
                new CIPAttributeDWORD(120, 7),
                new CIPAttributeREAL(44, 1.00000000f),
                new CIPAttributeREAL(485, 4216.15500f),
                new CIPAttributeREAL(486, 4216.15500f),
                new CIPAttributeREAL(442, 2.00000000f),
                new CIPAttributeREAL(445, 0.000000f),
                new CIPAttributeBYTE(446, 1),
                new CIPAttributeREAL(465, 8.85983181f),
                new CIPAttributeREAL(466, 0.0100000000f),
                new CIPAttributeBYTE(467, 0),
                new CIPAttributeREAL(471, 2.25000000f),
                new CIPAttributeREAL(496, 0.201231550f),
                new CIPAttributeREAL(502, 1500.00000f),
                new CIPAttributeREAL(503, 745.000000f),
                new CIPAttributeREAL(506, 1000000.00000f),
                new CIPAttributeREAL(508, 200.000000f),
                new CIPAttributeREAL(509, 0.000000f),
                new CIPAttributeREAL(510, 10.0000000f),
                new CIPAttributeREAL(511, 0.000000f),
                new CIPAttributeREAL(525, 0.000000f),
                new CIPAttributeREAL(527, 0.000000f),
                new CIPAttributeREAL(554, 1000.000000f),
                new CIPAttributeUSINT(610, 1),
                new CIPAttributeUSINT(614, 0),
                new CIPAttributeREAL(615, 0.155000001f),
                new CIPAttributeREAL(616, 0.0289999992f),
                new CIPAttributeREAL(628, 0.000000f),
                new CIPAttributeREAL(636, 0.000000f),
                new CIPAttributeUSINT(647, 0),
                new CIPAttributeUSINT(646, 0),
                new CIPAttributeUINTLENGTH_BYTEARRAY(672, new byte[] { 0xFF, 0xFF, 0x04, 0x04, 0x02, 0x04, 0xFF, 0x04, 0x02, 0x02, 0x04, 0x04, 0xFF, 0x04, 0x02, 0xFF, 0x04, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0x02, 0xFF, 0xFF, 0xFF, 0xFF, 0x04, 0xFF, 0xFF, 0xFF, 0xFF, 0x02, 0x04, 0x02, 0x04, 0xFF, 0x02, 0x04, 0xFF, 0x02, 0x04, 0xFF, 0x04, 0x02, 0x04, 0x02, 0x04, 0xFF, 0x02, 0x02, 0x02, 0xFF, 0xFF, 0x02, 0x01, 0x02, 0x02, 0xFF, 0xFF, 0xFF, 0x02, 0xFF, 0xFF }),
                new CIPAttributeUINTLENGTH_BYTEARRAY(908, new byte[] { 0xFF, 0x04, 0x02, 0xFF, 0xFF, 0x04, 0x01, 0x04, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0x04, 0xFF, 0x04, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF }),
                new CIPAttributeREAL(695, 120.000000f),
                new CIPAttributeREAL(697, 110.000000f),
                new CIPAttributeREAL(699, 110.000000f),
                new CIPAttributeREAL(781, 0.000000f),
                new CIPAttributeREAL(782, 0.000000f),
                new CIPAttributeREAL(790, 0.000000f),
                new CIPAttributeREAL(825, 0.000000f),
                new CIPAttributeREAL(827, 0.000000f),
                new CIPAttributeREAL(828, 1.00000000f),
                new CIPAttributeREAL(562, 100.000000f),
                new CIPAttributeUDINT(1314, 5611),
                new CIPAttributeUSINT(1316, 0),
                new CIPAttributeUSINT(1317, 0),
                new CIPAttributeREAL(1318, 400.000000f),
                new CIPAttributeREAL(1319, 22.2000008f),
                new CIPAttributeREAL(1320, 37.6700000f),
                new CIPAttributeREAL(1321, 11.7495570f),
                new CIPAttributeREAL(1322, 100.000000f),
                new CIPAttributeUSINT(1323, 0),
                new CIPAttributeREAL(1324, 0.000000f),
                new CIPAttributeREAL(1325, 70.0000000f),
                new CIPAttributeREAL(1326, 1.00000000f),
                new CIPAttributeREAL(1327, 0.220000000f),
                new CIPAttributeREAL(1328, 0.00400000019f),
                new CIPAttributeUINT(1329, 10),
                new CIPAttributeREAL(1330, 0.0106009999f),
                new CIPAttributeREAL(1331, 5400.00000f),
                new CIPAttributeREAL(1332, 5400.00000f),
                new CIPAttributeREAL(1339, 33.0000000f),
                new CIPAttributeREAL(1340, 1.49100000f),
                new CIPAttributeREAL(1341, 90.0839615f),
                new CIPAttributeUSINT(1411, 0),
                new CIPAttributeUSINT(1414, 0),
                new CIPAttributeUSINT(1415, 1),
                new CIPAttributeUDINT(1416, 524288),
                new CIPAttributeUDINT(1417, 1),
                new CIPAttributeUDINT(1418, 1),
                new CIPAttributeREAL(1434, 8148.73291f),
                new CIPAttributeREAL(1435, 0.000000f),
                new CIPAttributeUINTLENGTH_REALARRAY(2310, new float[] {100.000000f, 100.000000f, 100.000000f, 100.000000f, 100.000000f, 100.000000f, 100.000000f, 100.000000f }),
                new CIPAttributeUINT(2403, 1),
                new CIPAttributeUINT(2404, 1),
                new CIPAttributeUINTLENGTH_UINTARRAY(46, new ushort[] {520, 259, 131, 1402, 493, 494, 135 }),
                new CIPAttributeUINTLENGTH_UINTARRAY(47, new ushort[] {491 }),
                new CIPAttributeUSINT(70, 0),
                new CIPAttributeUSINT(1370, 2),
                new CIPAttributeUSINT(1373, 0),
                new CIPAttributeUSINT(71, 0),
                new CIPAttributeREAL(72, 360.000000f),
                new CIPAttributeREAL(73, 1.00000000f),
                new CIPAttributeREAL(74, 1.00000000f),
                new CIPAttributeREAL(75, 1.00000000f),
                new CIPAttributeREAL(76, 1000.00000f),
                new CIPAttributeDINT(78, 360000),
                new CIPAttributeUSINT(79, 0),
                new CIPAttributeREAL(170, 0.000000f),
                new CIPAttributeREAL(171, 0.000000f),
                new CIPAttributeREAL(187, 0.000000f),
                new CIPAttributeREAL(188, 0.000000f),
                new CIPAttributeREAL(206, 0.0106009999f),
                new CIPAttributeUSINT(190, 0),
                new CIPAttributeUSINT(191, 0),
                new CIPAttributeUSINT(201, 1),
                new CIPAttributeUSINT(202, 1),
                new CIPAttributeUSINT(250, 2),
                new CIPAttributeREAL(498, 0.000000f),
                new CIPAttributeREAL(499, 0.000000f),
                new CIPAttributeREAL(500, 0.000000f),
                new CIPAttributeREAL(441, 20.0000000f),
                new CIPAttributeREAL(461, 75.73754f),
                new CIPAttributeREAL(462, 0.000000f),
                new CIPAttributeUDINT(706, 1),
                new CIPAttributeREAL(707, 100.000000f),
                new CIPAttributeUDINT(708, 4),
                new CIPAttributeUINTLENGTH_BYTEARRAY(29, new byte[] { 0xFF, 0x02, 0x02, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF }),
                new CIPAttributeUSINT(92, 0),
                new CIPAttributeREAL(205, 0.000000f),
                new CIPAttributeREAL(186, 0.000000f),
                new CIPAttributeREAL(93, 125.000000f),
                new CIPAttributeREAL(94, -60.0000000f),
                new CIPAttributeWORD(189, 323),
                new CIPAttributeREAL(561, 0.000000f),
                new CIPAttributeREAL(169, 18.934385f),
                new CIPAttributeREAL(469, 0.000000f),
                new CIPAttributeDINT(1371, 144),
                new CIPAttributeDINT(1372, 1),
                new CIPAttributeREAL(1374, 1.00000000f),
                new CIPAttributeUSINT(1375, 0),
                new CIPAttributeREAL(1376, 1.00000000f),
                new CIPAttributeUSINT(1377, 0),
                new CIPAttributeREAL(252, 496.939972f),
                new CIPAttributeREAL(253, 0.000505819021f),
                new CIPAttributeREAL(254, 57.0000000f),
                new CIPAttributeREAL(109, 1.00000000f),
                new CIPAttributeUSINT(111, 1),
                new CIPAttributeUSINT(203, 0),
                new CIPAttributeREAL(204, 1.00000000f),
                new CIPAttributeREAL(553, 169.684677f),
                new CIPAttributeUSINT(563, 0),
                new CIPAttributeUSINT(805, 2),
                new CIPAttributeREAL(806, 100.000000f),
                new CIPAttributeREAL(807, 0.000000f),
                new CIPAttributeREAL(809, 0.500000000f),
                new CIPAttributeDWORD(108, 2),
                new CIPAttributeUSINT(590, 1),
                new CIPAttributeREAL(591, 100.000000f),
                new CIPAttributeREAL(592, 50.0000000f),
                new CIPAttributeREAL(594, 0.149999991f),
                new CIPAttributeREAL(608, 1.00000000f),
                new CIPAttributeREAL(609, 0.000000f),
                new CIPAttributeUSINT(836, 1),
                new CIPAttributeREAL(837, 4000.00000f),
                new CIPAttributeREAL(838, 360.000000f),
                new CIPAttributeREAL(839, 5.00000000f),
                new CIPAttributeREAL(617, 0.000000f),
                new CIPAttributeUSINT(765, 1),
                new CIPAttributeREAL(255, 730.000000f),
                new CIPAttributeUSINT(618, 1),
                new CIPAttributeUSINT(759, 0),
                new CIPAttributeUSINT(766, 0),
                new CIPAttributeUSINT(767, 0),
                new CIPAttributeUSINT(589, 1),
                new CIPAttributeREAL(1074, 1.00000000f),
                new CIPAttributeREAL(1075, 1000.00000f),
                new CIPAttributeREAL(1076, 460.000000f),
                new CIPAttributeREAL(1077, 600.000000f),
                new CIPAttributeUSINT(1008, 0),
                new CIPAttributeREAL(768, 8.5000000f),
                new CIPAttributeREAL(769, 0.707000017f),
                new CIPAttributeREAL(770, 0.000000f),
                new CIPAttributeREAL(771, 1.00000000f),
                new CIPAttributeREAL(772, 0.000000f),
                new CIPAttributeREAL(773, 0.707000017f),
                new CIPAttributeREAL(774, 0.000000f),
                new CIPAttributeREAL(775, 1.00000000f),
                new CIPAttributeREAL(512, 0.000000f),
                new CIPAttributeREAL(513, 0.000000f),
                new CIPAttributeREAL(514, 0.000000f),
                new CIPAttributeREAL(852, 0.707000017f),
                new CIPAttributeREAL(853, 0.000000f),
                new CIPAttributeREAL(854, 1.00000000f),
                new CIPAttributeREAL(855, 0.707000017f),
                new CIPAttributeREAL(856, 0.000000f),
                new CIPAttributeREAL(857, 1.00000000f),
                new CIPAttributeREAL(858, 0.707000017f),
                new CIPAttributeREAL(859, 0.000000f),
                new CIPAttributeREAL(860, 1.00000000f),
                new CIPAttributeREAL(861, 0.707000017f),
                new CIPAttributeREAL(862, 0.000000f),
                new CIPAttributeREAL(863, 1.00000000f),
                new CIPAttributeUSINT(845, 4),
                new CIPAttributeREAL(846, 0.100000001f),
                new CIPAttributeREAL(847, 151.475082f),
                new CIPAttributeREAL(848, 0.707000017f),
                new CIPAttributeREAL(849, 0.707000017f),
                new CIPAttributeREAL(1018, 0.000000f),
                new CIPAttributeREAL(819, 45.0000000f),
                new CIPAttributeREAL(820, 100.000000f),
                new CIPAttributeREAL(821, 1.00000000f),
                new CIPAttributeREAL(822, 0.000000f),
                new CIPAttributeREAL(823, 0.000000f),
                new CIPAttributeREAL(865, 0.000000f),
                new CIPAttributeREAL(866, 0.707000017f),
                new CIPAttributeREAL(867, 0.000000f),
                new CIPAttributeREAL(868, 1.00000000f),
                new CIPAttributeUSINT(77, 1)
            };

            // The usual ties still hold: 553 and 337 equal 332 (169.684677), 334 is 0.9 of it
            // (152.716202), 206 equals 1330 (0.0106009999), 471 equals 329, and 329 is 90 × 228
            // (0.025 × 90 = 2.25). ToArray then hands the record its own array.
            return new AxisRepositoryRecord(ServoRevision, ServoCatalogNo, AxisName, Version, accessBits, attributes.ToArray());
        }

        /// <summary>
        /// Produces the J3 record. It uses the catalog string it shares with J4, but it keeps many
        /// J1 values, including 1314, 615, 616, 200, 197, 198 and most of the 1319 to 1341 block,
        /// so its attribute list is closer to J1 than to J4.
        /// </summary>
        private static IRepositoryRecord Get_Solrenex_NJ40_250_J3_V1_2198_D057_ERS3_13()
        {
            // Matches the name in both J3 keys; the record reports this name whatever key it is
            // stored under.
            string AxisName = "Solrenex_NJ40_250_J3";
            // Version 1; the version-0 J3 alias in the constructor points at the key carrying this
            // version.
            int Version = 1;
            // J3 is the first of the two axes on this catalog string; J4 repeats it, and both J3
            // keys carry it.
            string ServoCatalogNo = "2198-D057-ERS3";
            // Revision 13, like every axis. Only the coordinate-system records use other
            // revisions, 9 and 10.
            int ServoRevision = 13;

            // Same five words as the other axis builders. Nothing ties these word arrays to the
            // catalog string, so J3 carries the same access data as J1 and J2 despite its
            // different catalog string.
            int[] ovAttr = new int[5] { 0x1A1F, 0x2001600, 0x400, 0x1FFE0580, 0x39E };
            // Unchanged from J1: 0xF7FFFFFF becomes -134217729, 0x30FF9FBF stays positive,
            // 0xEFFFFDFF becomes -268435969, 0x6FFF stays positive, and the last word is 0.
            int[] writeAttrClassServo = new int[5] { unchecked((int)0xF7FFFFFF), 0x30FF9FBF, unchecked((int)0xEFFFFDFF), 0x6FFF, 0x0 };
            // Unchanged twenty-word array. Any edit here for one axis only makes that axis's
            // access data diverge from the other five.
            int[] writeAttrInstServo = new int[20] { unchecked((int)0xC0000002), 0xFFC7F, unchecked((int)0xFB023F80), 0x1FFFC8FF, 0x4080280, unchecked((int)0xDE600000), unchecked((int)0x8DE21FE7), 0x3F000F02, unchecked((int)0xFF07C9E8), unchecked((int)0xFFFFFFFF), unchecked((int)0xFDFFFFFF), 0xE, unchecked((int)0xFFFFFE00), unchecked((int)0xFFFFFFFF), unchecked((int)0xFFFFFFFF), 0x7, 0x0, 0x0, 0x0, 0x0 };
            // Unchanged twenty-word array. For example, 0xD3F00073 as an int is -739245965,
            // because 0x100000000 minus 0xD3F00073 is 0x2C0FFF8D, which is 739245965.
            int[] writeAttrClassMotionAxis = new int[20] { 0x38070, unchecked((int)0xFF7BF76E), unchecked((int)0xD3F00073), 0x120980, 0xF800090, 0xA76F, 0x1F00, 0x3003E7FB, 0x144008, 0xFFF50, 0x1FC7FF, 0x0, 0x0, 0x0, 0x0, 0x0, 0x0, 0x0, 0x0, 0x0 };

            // Built exactly as for J1 and J2. The catalog string is not passed to AccessBits, only
            // to the record.
            AccessBits accessBits = new AccessBits(ovAttr, writeAttrClassServo, writeAttrInstServo, writeAttrClassMotionAxis);

            // Against J1, this list sets 89 to 90, the only axis where 89 is nonzero, sets 79 to
            // 1, and makes 93 and 94 165 and 0. The seventeenth byte of attribute 672 is 0xFF here
            // and in J4 to J6, but 0x04 in J1 and J2. 1314 stays 5610 as in J1, and in the 1319 to
            // 1341 block only 1320 differs (16.22 against 24.33). 112, 113, 193, 194, 446, 589 and
            // 590 take the J2 values, while 503 is 900.
            List<ICIPAttribute> attributes = new List<ICIPAttribute>
            {
                new CIPAttributeUSINT(30, 2),
                new CIPAttributeUSINT(31, 2),
                new CIPAttributeUSINT(1313, 0),
                new CIPAttributeSTRING(251, "<none>"),
                new CIPAttributeUSINT(1413, 8),
                new CIPAttributeUSINT(1315, 1),
                new CIPAttributeUSINT(45, 0),
                new CIPAttributeREAL(82, 1000.000000f),
                new CIPAttributeSTRING(80, "Degrees"),
                new CIPAttributeREAL(81, 0.25000000f),
                new CIPAttributeDINT(84, 1000000),
                new CIPAttributeUSINT(85, 0),
                new CIPAttributeUSINT(86, 1),
                new CIPAttributeUSINT(87, 0),
                new CIPAttributeDWORD(88, 0),
                new CIPAttributeREAL(89, 90.00f),
                new CIPAttributeREAL(90, 0.000000f),
                new CIPAttributeREAL(112, 10.0000000f),
                new CIPAttributeREAL(113, 1.00000000f),
                new CIPAttributeREAL(114, 173.592957f),
                new CIPAttributeREAL(115, 647.230164f),
                new CIPAttributeREAL(116, 647.230164f),
                new CIPAttributeUSINT(117, 0),
                new CIPAttributeDWORD(21, 1),
                new CIPAttributeREAL(22, 0.10000000f),
                new CIPAttributeREAL(215, 100.000000f),
                new CIPAttributeREAL(216, 100.000000f),
                new CIPAttributeREAL(227, 3.43330264f),
                new CIPAttributeREAL(228, 0.0226918887f),
                new CIPAttributeREAL(231, 0.000000f),
                new CIPAttributeREAL(232, 0.000000f),
                new CIPAttributeREAL(421, 0.000000f),
                new CIPAttributeREAL(423, 0.000000f),
                new CIPAttributeREAL(193, 30.0000000f),
                new CIPAttributeREAL(194, 50.0000000f),
                new CIPAttributeREAL(195, 100.000000f),
                new CIPAttributeREAL(196, 1.00000000f),
                new CIPAttributeREAL(200, 0.0005253502f),
                new CIPAttributeREAL(197, 18.934385f),
                new CIPAttributeREAL(198, 75.73754f),
                new CIPAttributeREAL(321, 0.000000f),
                new CIPAttributeREAL(325, 272.302673f),
                new CIPAttributeREAL(326, -272.302673f),
                new CIPAttributeREAL(327, 183.804300f),
                new CIPAttributeREAL(329, 2.04227000f),
                new CIPAttributeREAL(332, 111.095886f),
                new CIPAttributeREAL(333, -111.095886f),
                new CIPAttributeREAL(334, 99.9863000f),
                new CIPAttributeREAL(337, 111.095886f),
                new CIPAttributeREAL(338, 0.10000000f),
                new CIPAttributeREAL(352, 0.000000f),
                new CIPAttributeWORD(356, 2),
                new CIPAttributeREAL(118, 2413.15600f),
                new CIPAttributeREAL(119, 2413.15600f),
                new CIPAttributeDWORD(120, 7),
                new CIPAttributeREAL(44, 1.00000000f),
                new CIPAttributeREAL(485, 1849.22913f),
                new CIPAttributeREAL(486, 1849.22913f),
                new CIPAttributeREAL(442, 1.79999995f),
                new CIPAttributeREAL(445, 0.000000f),
                new CIPAttributeBYTE(446, 1),
                new CIPAttributeREAL(465, 3.88597178f),
                new CIPAttributeREAL(466, 0.0100000000f),
                new CIPAttributeBYTE(467, 0),
                new CIPAttributeREAL(471, 2.04227000f),
                new CIPAttributeREAL(496, 0.272651523f),
                new CIPAttributeREAL(502, 600.000000f),
                new CIPAttributeREAL(503, 900.000000f),
                new CIPAttributeREAL(506, 1000000.00000f),
                new CIPAttributeREAL(508, 200.000000f),
                new CIPAttributeREAL(509, 0.000000f),
                new CIPAttributeREAL(510, 10.0000000f),
                new CIPAttributeREAL(511, 0.000000f),
                new CIPAttributeREAL(525, 0.000000f),
                new CIPAttributeREAL(527, 0.000000f),
                new CIPAttributeREAL(554, 1000.000000f),
                new CIPAttributeUSINT(610, 1),
                new CIPAttributeUSINT(614, 0),
                new CIPAttributeREAL(615, 0.155000001f),
                new CIPAttributeREAL(616, 0.0289999992f),
                new CIPAttributeREAL(628, 0.000000f),
                new CIPAttributeREAL(636, 0.000000f),
                new CIPAttributeUSINT(647, 0),
                new CIPAttributeUSINT(646, 0),
                new CIPAttributeUINTLENGTH_BYTEARRAY(672, new byte[] { 0xFF, 0xFF, 0x04, 0x04, 0x02, 0x04, 0xFF, 0x04, 0x02, 0x02, 0x04, 0x04, 0xFF, 0x04, 0x02, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0x02, 0xFF, 0xFF, 0xFF, 0xFF, 0x04, 0xFF, 0xFF, 0xFF, 0xFF, 0x02, 0x04, 0x02, 0x04, 0xFF, 0x02, 0x04, 0xFF, 0x02, 0x04, 0xFF, 0x04, 0x02, 0x04, 0x02, 0x04, 0xFF, 0x02, 0x02, 0x02, 0xFF, 0xFF, 0x02, 0x01, 0x02, 0x02, 0xFF, 0xFF, 0xFF, 0x02, 0xFF, 0xFF }),
                new CIPAttributeUINTLENGTH_BYTEARRAY(908, new byte[] { 0xFF, 0x04, 0x02, 0xFF, 0xFF, 0x04, 0x01, 0x04, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0x04, 0xFF, 0x04, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF }),
                new CIPAttributeREAL(695, 120.000000f),
                new CIPAttributeREAL(697, 110.000000f),
                new CIPAttributeREAL(699, 110.000000f),
                new CIPAttributeREAL(781, 0.000000f),
                new CIPAttributeREAL(782, 0.000000f),
                new CIPAttributeREAL(790, 0.000000f),
                new CIPAttributeREAL(825, 0.000000f),
                new CIPAttributeREAL(827, 0.000000f),
                new CIPAttributeREAL(828, 1.00000000f),
                new CIPAttributeREAL(562, 100.000000f),
                new CIPAttributeUDINT(1314, 5610),
                new CIPAttributeUSINT(1316, 0),
                new CIPAttributeUSINT(1317, 0),
                new CIPAttributeREAL(1318, 400.000000f),
                new CIPAttributeREAL(1319, 14.6000004f),
                new CIPAttributeREAL(1320, 16.2200000f),
                new CIPAttributeREAL(1321, 7.53982258f),
                new CIPAttributeREAL(1322, 100.000000f),
                new CIPAttributeUSINT(1323, 0),
                new CIPAttributeREAL(1324, 0.000000f),
                new CIPAttributeREAL(1325, 70.0000000f),
                new CIPAttributeREAL(1326, 1.00000000f),
                new CIPAttributeREAL(1327, 0.310000002f),
                new CIPAttributeREAL(1328, 0.004600000f),
                new CIPAttributeUINT(1329, 10),
                new CIPAttributeREAL(1330, 0.0077990000f),
                new CIPAttributeREAL(1331, 5400.00000f),
                new CIPAttributeREAL(1332, 5400.00000f),
                new CIPAttributeREAL(1339, 18.0000000f),
                new CIPAttributeREAL(1340, 1.23099995f),
                new CIPAttributeREAL(1341, 74.3742599f),
                new CIPAttributeUSINT(1411, 0),
                new CIPAttributeUSINT(1414, 0),
                new CIPAttributeUSINT(1415, 1),
                new CIPAttributeUDINT(1416, 524288),
                new CIPAttributeUDINT(1417, 1),
                new CIPAttributeUDINT(1418, 1),
                new CIPAttributeREAL(1434, 8148.73291f),
                new CIPAttributeREAL(1435, 0.000000f),
                new CIPAttributeUINTLENGTH_REALARRAY(2310, new float[] {100.000000f, 100.000000f, 100.000000f, 100.000000f, 100.000000f, 100.000000f, 100.000000f, 100.000000f }),
                new CIPAttributeUINT(2403, 1),
                new CIPAttributeUINT(2404, 1),
                new CIPAttributeUINTLENGTH_UINTARRAY(46, new ushort[] {520, 259, 131, 1402, 493, 494, 135 }),
                new CIPAttributeUINTLENGTH_UINTARRAY(47, new ushort[] {491 }),
                new CIPAttributeUSINT(70, 0),
                new CIPAttributeUSINT(1370, 2),
                new CIPAttributeUSINT(1373, 0),
                new CIPAttributeUSINT(71, 0),
                new CIPAttributeREAL(72, 360.000000f),
                new CIPAttributeREAL(73, 1.00000000f),
                new CIPAttributeREAL(74, 1.00000000f),
                new CIPAttributeREAL(75, 1.00000000f),
                new CIPAttributeREAL(76, 1000.00000f),
                new CIPAttributeDINT(78, 360000),
                new CIPAttributeUSINT(79, 1),
                new CIPAttributeREAL(170, 0.000000f),
                new CIPAttributeREAL(171, 0.000000f),
                new CIPAttributeREAL(187, 0.000000f),
                new CIPAttributeREAL(188, 0.000000f),
                new CIPAttributeREAL(206, 0.0077990000f),
                new CIPAttributeUSINT(190, 0),
                new CIPAttributeUSINT(191, 0),
                new CIPAttributeUSINT(201, 1),
                new CIPAttributeUSINT(202, 1),
                new CIPAttributeUSINT(250, 2),
                new CIPAttributeREAL(498, 0.000000f),
                new CIPAttributeREAL(499, 0.000000f),
                new CIPAttributeREAL(500, 0.000000f),
                new CIPAttributeREAL(441, 18.934385f),
                new CIPAttributeREAL(461, 75.73754f),
                new CIPAttributeREAL(462, 0.000000f),
                new CIPAttributeUDINT(706, 1),
                new CIPAttributeREAL(707, 100.000000f),
                new CIPAttributeUDINT(708, 4),
                new CIPAttributeUINTLENGTH_BYTEARRAY(29, new byte[] { 0xFF, 0x02, 0x02, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF }),
                new CIPAttributeUSINT(92, 0),
                new CIPAttributeREAL(205, 0.000000f),
                new CIPAttributeREAL(186, 0.000000f),
                new CIPAttributeREAL(93, 165.000000f),
                new CIPAttributeREAL(94, 0.000000f),
                new CIPAttributeWORD(189, 323),
                new CIPAttributeREAL(561, 0.000000f),
                new CIPAttributeREAL(169, 18.934385f),
                new CIPAttributeREAL(469, 0.000000f),
                new CIPAttributeDINT(1371, 158647),
                new CIPAttributeDINT(1372, 1000),
                new CIPAttributeREAL(1374, 1.00000000f),
                new CIPAttributeUSINT(1375, 0),
                new CIPAttributeREAL(1376, 1.00000000f),
                new CIPAttributeUSINT(1377, 0),
                new CIPAttributeREAL(252, 366.768555f),
                new CIPAttributeREAL(253, 0.000505819021f),
                new CIPAttributeREAL(254, 57.0000000f),
                new CIPAttributeREAL(109, 1.00000000f),
                new CIPAttributeUSINT(111, 1),
                new CIPAttributeUSINT(203, 0),
                new CIPAttributeREAL(204, 1.00000000f),
                new CIPAttributeREAL(553, 111.095886f),
                new CIPAttributeUSINT(563, 0),
                new CIPAttributeUSINT(805, 2),
                new CIPAttributeREAL(806, 200.000000f),
                new CIPAttributeREAL(807, 0.000000f),
                new CIPAttributeREAL(809, 0.500000000f),
                new CIPAttributeDWORD(108, 2),
                new CIPAttributeUSINT(590, 1),
                new CIPAttributeREAL(591, 100.000000f),
                new CIPAttributeREAL(592, 50.0000000f),
                new CIPAttributeREAL(594, 0.136151329f),
                new CIPAttributeREAL(608, 1.00000000f),
                new CIPAttributeREAL(609, 0.000000f),
                new CIPAttributeUSINT(836, 1),
                new CIPAttributeREAL(837, 4000.00000f),
                new CIPAttributeREAL(838, 360.000000f),
                new CIPAttributeREAL(839, 5.00000000f),
                new CIPAttributeREAL(617, 0.000000f),
                new CIPAttributeUSINT(765, 1),
                new CIPAttributeREAL(255, 730.000000f),
                new CIPAttributeUSINT(618, 1),
                new CIPAttributeUSINT(759, 0),
                new CIPAttributeUSINT(766, 0),
                new CIPAttributeUSINT(767, 0),
                new CIPAttributeUSINT(589, 1),
                new CIPAttributeREAL(1074, 1.00000000f),
                new CIPAttributeREAL(1075, 1000.00000f),
                new CIPAttributeREAL(1076, 460.000000f),
                new CIPAttributeREAL(1077, 600.000000f),
                new CIPAttributeUSINT(1008, 0),
                new CIPAttributeREAL(768, 8.5000000f),
                new CIPAttributeREAL(769, 0.707000017f),
                new CIPAttributeREAL(770, 0.000000f),
                new CIPAttributeREAL(771, 1.00000000f),
                new CIPAttributeREAL(772, 0.000000f),
                new CIPAttributeREAL(773, 0.707000017f),
                new CIPAttributeREAL(774, 0.000000f),
                new CIPAttributeREAL(775, 1.00000000f),
                new CIPAttributeREAL(512, 0.000000f),
                new CIPAttributeREAL(513, 0.000000f),
                new CIPAttributeREAL(514, 0.000000f),
                new CIPAttributeREAL(852, 0.707000017f),
                new CIPAttributeREAL(853, 0.000000f),
                new CIPAttributeREAL(854, 1.00000000f),
                new CIPAttributeREAL(855, 0.707000017f),
                new CIPAttributeREAL(856, 0.000000f),
                new CIPAttributeREAL(857, 1.00000000f),
                new CIPAttributeREAL(858, 0.707000017f),
                new CIPAttributeREAL(859, 0.000000f),
                new CIPAttributeREAL(860, 1.00000000f),
                new CIPAttributeREAL(861, 0.707000017f),
                new CIPAttributeREAL(862, 0.000000f),
                new CIPAttributeREAL(863, 1.00000000f),
                new CIPAttributeUSINT(845, 4),
                new CIPAttributeREAL(846, 0.100000001f),
                new CIPAttributeREAL(847, 151.475082f),
                new CIPAttributeREAL(848, 0.707000017f),
                new CIPAttributeREAL(849, 0.707000017f),
                new CIPAttributeREAL(1018, 0.000000f),
                new CIPAttributeREAL(819, 40.8454000f),
                new CIPAttributeREAL(820, 100.000000f),
                new CIPAttributeREAL(821, 1.00000000f),
                new CIPAttributeREAL(822, 0.000000f),
                new CIPAttributeREAL(823, 0.000000f),
                new CIPAttributeREAL(865, 0.000000f),
                new CIPAttributeREAL(866, 0.707000017f),
                new CIPAttributeREAL(867, 0.000000f),
                new CIPAttributeREAL(868, 1.00000000f),
                new CIPAttributeUSINT(77, 1)
            };

            // Ties in this list: 332, 337 and 553 are 111.095886 with 334 at 0.9 of that
            // (99.9863), 326 and 333 are the negatives of 325 and 332, 471 equals 329 (2.04227),
            // and 329 is 90 × 228 (0.0226918887 × 90 ≈ 2.04227). The new array from ToArray
            // becomes the record's attribute set.
            return new AxisRepositoryRecord(ServoRevision, ServoCatalogNo, AxisName, Version, accessBits, attributes.ToArray());
        }

        /// <summary>
        /// Produces the J4 record. Besides the catalog string shared with J3, it switches to values
        /// used only by J4 and J5: 200, 197 and 198 with the values tied to them, 1329, 1434 and
        /// 847. Together with J5 and J6, it also moves 615, 616, 1331 and 1332 to new values.
        /// </summary>
        private static IRepositoryRecord Get_Solrenex_NJ40_250_J4_V1_2198_D057_ERS3_13()
        {
            // Matches the name in both J4 keys. Records are told apart only through their keys, so
            // two builders returning the same name under different keys would both be reachable,
            // each reporting that name.
            string AxisName = "Solrenex_NJ40_250_J4";
            // Version 1 again; the version-0 key for J4 is only an alias for it.
            int Version = 1;
            // J4 is the second axis on this catalog string after J3. The catalog string is part of
            // the key, so a J4 record for another catalog string would be a separate entry.
            string ServoCatalogNo = "2198-D057-ERS3";
            // Revision 13. Like the name and catalog string, it must match the J4 keys, where the
            // revision is the fourth argument, while here it becomes the record's first.
            int ServoRevision = 13;

            // Same five-word literal array as elsewhere. Since each builder holds its own copy,
            // the six copies can drift apart only through direct edits.
            int[] ovAttr = new int[5] { 0x1A1F, 0x2001600, 0x400, 0x1FFE0580, 0x39E };
            // Unchanged: two words need unchecked, two are ordinary int literals, and the fifth is
            // zero.
            int[] writeAttrClassServo = new int[5] { unchecked((int)0xF7FFFFFF), 0x30FF9FBF, unchecked((int)0xEFFFFDFF), 0x6FFF, 0x0 };
            // Unchanged twenty-word array. 0xFFFFFFFF appears three times and becomes -1 each
            // time.
            int[] writeAttrInstServo = new int[20] { unchecked((int)0xC0000002), 0xFFC7F, unchecked((int)0xFB023F80), 0x1FFFC8FF, 0x4080280, unchecked((int)0xDE600000), unchecked((int)0x8DE21FE7), 0x3F000F02, unchecked((int)0xFF07C9E8), unchecked((int)0xFFFFFFFF), unchecked((int)0xFDFFFFFF), 0xE, unchecked((int)0xFFFFFE00), unchecked((int)0xFFFFFFFF), unchecked((int)0xFFFFFFFF), 0x7, 0x0, 0x0, 0x0, 0x0 };
            // Unchanged twenty-word array of eleven nonzero words followed by nine zeros.
            int[] writeAttrClassMotionAxis = new int[20] { 0x38070, unchecked((int)0xFF7BF76E), unchecked((int)0xD3F00073), 0x120980, 0xF800090, 0xA76F, 0x1F00, 0x3003E7FB, 0x144008, 0xFFF50, 0x1FC7FF, 0x0, 0x0, 0x0, 0x0, 0x0, 0x0, 0x0, 0x0, 0x0 };

            // Same AccessBits call. The J4 record's access data equals every other axis record's,
            // so all differences between axes live in the attribute list.
            AccessBits accessBits = new AccessBits(ovAttr, writeAttrClassServo, writeAttrInstServo, writeAttrClassMotionAxis);

            // Against J3, 89 returns to 0 while 79 stays 1, and 93 and 94 are 2700 and -2700, as
            // in J6. 1314 is 5609, shared with J5, and 1329 is 8, used only by J4 and J5. 200, 197
            // and 198 take the J4/J5 values (0.00052144396, 19.076227, 76.30491), and 169, 441 and
            // 461 follow them. 329 here is 100 × 228 rather than 90 × (0.035244703 × 100 ≈
            // 3.5244703). 589 to 594 are all zero, 503 is 0, and 254 stays 57.
            List<ICIPAttribute> attributes = new List<ICIPAttribute>
            {
                new CIPAttributeUSINT(30, 2),
                new CIPAttributeUSINT(31, 2),
                new CIPAttributeUSINT(1313, 0),
                new CIPAttributeSTRING(251, "<none>"),
                new CIPAttributeUSINT(1413, 8),
                new CIPAttributeUSINT(1315, 1),
                new CIPAttributeUSINT(45, 0),
                new CIPAttributeREAL(82, 1000.000000f),
                new CIPAttributeSTRING(80, "Degrees"),
                new CIPAttributeREAL(81, 0.25000000f),
                new CIPAttributeDINT(84, 1000000),
                new CIPAttributeUSINT(85, 0),
                new CIPAttributeUSINT(86, 1),
                new CIPAttributeUSINT(87, 0),
                new CIPAttributeDWORD(88, 0),
                new CIPAttributeREAL(89, 0.000000f),
                new CIPAttributeREAL(90, 0.000000f),
                new CIPAttributeREAL(112, 10.0000000f),
                new CIPAttributeREAL(113, 1.00000000f),
                new CIPAttributeREAL(114, 299.580020f),
                new CIPAttributeREAL(115, 6179.77832f),
                new CIPAttributeREAL(116, 6179.77832f),
                new CIPAttributeUSINT(117, 0),
                new CIPAttributeDWORD(21, 1),
                new CIPAttributeREAL(22, 0.10000000f),
                new CIPAttributeREAL(215, 100.000000f),
                new CIPAttributeREAL(216, 100.000000f),
                new CIPAttributeREAL(227, 5.88100433f),
                new CIPAttributeREAL(228, 0.0352447030f),
                new CIPAttributeREAL(231, 0.000000f),
                new CIPAttributeREAL(232, 0.000000f),
                new CIPAttributeREAL(421, 0.000000f),
                new CIPAttributeREAL(423, 0.000000f),
                new CIPAttributeREAL(193, 30.0000000f),
                new CIPAttributeREAL(194, 50.0000000f),
                new CIPAttributeREAL(195, 100.000000f),
                new CIPAttributeREAL(196, 1.00000000f),
                new CIPAttributeREAL(200, 0.00052144396f),
                new CIPAttributeREAL(197, 19.076227f),
                new CIPAttributeREAL(198, 76.30491f),
                new CIPAttributeREAL(321, 0.000000f),
                new CIPAttributeREAL(325, 528.670593f),
                new CIPAttributeREAL(326, -528.670593f),
                new CIPAttributeREAL(327, 317.202332f),
                new CIPAttributeREAL(329, 3.52447030f),
                new CIPAttributeREAL(332, 142.050201f),
                new CIPAttributeREAL(333, -142.050201f),
                new CIPAttributeREAL(334, 127.845180f),
                new CIPAttributeREAL(337, 142.050201f),
                new CIPAttributeREAL(338, 0.10000000f),
                new CIPAttributeREAL(352, 0.000000f),
                new CIPAttributeWORD(356, 2),
                new CIPAttributeREAL(118, 127477.328f),
                new CIPAttributeREAL(119, 127477.328f),
                new CIPAttributeDWORD(120, 7),
                new CIPAttributeREAL(44, 1.00000000f),
                new CIPAttributeREAL(485, 17656.5098f),
                new CIPAttributeREAL(486, 17656.5098f),
                new CIPAttributeREAL(442, 1.89999998f),
                new CIPAttributeREAL(445, 0.000000f),
                new CIPAttributeBYTE(446, 1),
                new CIPAttributeREAL(465, 36.8275223f),
                new CIPAttributeREAL(466, 0.0100000000f),
                new CIPAttributeBYTE(467, 0),
                new CIPAttributeREAL(471, 3.52447030f),
                new CIPAttributeREAL(496, 0.0567101575f),
                new CIPAttributeREAL(502, 600.000000f),
                new CIPAttributeREAL(503, 0.000000f),
                new CIPAttributeREAL(506, 1000000.00000f),
                new CIPAttributeREAL(508, 200.000000f),
                new CIPAttributeREAL(509, 0.000000f),
                new CIPAttributeREAL(510, 10.0000000f),
                new CIPAttributeREAL(511, 0.000000f),
                new CIPAttributeREAL(525, 0.000000f),
                new CIPAttributeREAL(527, 0.000000f),
                new CIPAttributeREAL(554, 1000.000000f),
                new CIPAttributeUSINT(610, 1),
                new CIPAttributeUSINT(614, 0),
                new CIPAttributeREAL(615, 0.0399999991f),
                new CIPAttributeREAL(616, 0.0199999996f),
                new CIPAttributeREAL(628, 0.000000f),
                new CIPAttributeREAL(636, 0.000000f),
                new CIPAttributeUSINT(647, 0),
                new CIPAttributeUSINT(646, 0),
                new CIPAttributeUINTLENGTH_BYTEARRAY(672, new byte[] { 0xFF, 0xFF, 0x04, 0x04, 0x02, 0x04, 0xFF, 0x04, 0x02, 0x02, 0x04, 0x04, 0xFF, 0x04, 0x02, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0x02, 0xFF, 0xFF, 0xFF, 0xFF, 0x04, 0xFF, 0xFF, 0xFF, 0xFF, 0x02, 0x04, 0x02, 0x04, 0xFF, 0x02, 0x04, 0xFF, 0x02, 0x04, 0xFF, 0x04, 0x02, 0x04, 0x02, 0x04, 0xFF, 0x02, 0x02, 0x02, 0xFF, 0xFF, 0x02, 0x01, 0x02, 0x02, 0xFF, 0xFF, 0xFF, 0x02, 0xFF, 0xFF }),
                new CIPAttributeUINTLENGTH_BYTEARRAY(908, new byte[] { 0xFF, 0x04, 0x02, 0xFF, 0xFF, 0x04, 0x01, 0x04, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0x04, 0xFF, 0x04, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF }),
                new CIPAttributeREAL(695, 120.000000f),
                new CIPAttributeREAL(697, 110.000000f),
                new CIPAttributeREAL(699, 110.000000f),
                new CIPAttributeREAL(781, 0.000000f),
                new CIPAttributeREAL(782, 0.000000f),
                new CIPAttributeREAL(790, 0.000000f),
                new CIPAttributeREAL(825, 0.000000f),
                new CIPAttributeREAL(827, 0.000000f),
                new CIPAttributeREAL(828, 1.00000000f),
                new CIPAttributeREAL(562, 100.000000f),
                new CIPAttributeUDINT(1314, 5609),
                new CIPAttributeUSINT(1316, 0),
                new CIPAttributeUSINT(1317, 0),
                new CIPAttributeREAL(1318, 400.000000f),
                new CIPAttributeREAL(1319, 4.78000021f),
                new CIPAttributeREAL(1320, 6.78999996f),
                new CIPAttributeREAL(1321, 2.35619450f),
                new CIPAttributeREAL(1322, 100.000000f),
                new CIPAttributeUSINT(1323, 0),
                new CIPAttributeREAL(1324, 0.000000f),
                new CIPAttributeREAL(1325, 70.0000000f),
                new CIPAttributeREAL(1326, 1.00000000f),
                new CIPAttributeREAL(1327, 1.72000003f),
                new CIPAttributeREAL(1328, 0.0133500005f),
                new CIPAttributeUINT(1329, 8),
                new CIPAttributeREAL(1330, 0.000453000005f),
                new CIPAttributeREAL(1331, 6000.00000f),
                new CIPAttributeREAL(1332, 6000.00000f),
                new CIPAttributeREAL(1339, 5.00000000f),
                new CIPAttributeREAL(1340, 1.04999995f),
                new CIPAttributeREAL(1341, 63.4796638f),
                new CIPAttributeUSINT(1411, 0),
                new CIPAttributeUSINT(1414, 0),
                new CIPAttributeUSINT(1415, 1),
                new CIPAttributeUDINT(1416, 524288),
                new CIPAttributeUDINT(1417, 1),
                new CIPAttributeUDINT(1418, 1),
                new CIPAttributeREAL(1434, 10185.9150f),
                new CIPAttributeREAL(1435, 0.000000f),
                new CIPAttributeUINTLENGTH_REALARRAY(2310, new float[] {100.000000f, 100.000000f, 100.000000f, 100.000000f, 100.000000f, 100.000000f, 100.000000f, 100.000000f }),
                new CIPAttributeUINT(2403, 1),
                new CIPAttributeUINT(2404, 1),
                new CIPAttributeUINTLENGTH_UINTARRAY(46, new ushort[] {520, 259, 131, 1402, 493, 494, 135 }),
                new CIPAttributeUINTLENGTH_UINTARRAY(47, new ushort[] {491 }),
                new CIPAttributeUSINT(70, 0),
                new CIPAttributeUSINT(1370, 2),
                new CIPAttributeUSINT(1373, 0),
                new CIPAttributeUSINT(71, 0),
                new CIPAttributeREAL(72, 360.000000f),
                new CIPAttributeREAL(73, 1.00000000f),
                new CIPAttributeREAL(74, 1.00000000f),
                new CIPAttributeREAL(75, 1.00000000f),
                new CIPAttributeREAL(76, 1000.00000f),
                new CIPAttributeDINT(78, 360000),
                new CIPAttributeUSINT(79, 1),
                new CIPAttributeREAL(170, 0.000000f),
                new CIPAttributeREAL(171, 0.000000f),
                new CIPAttributeREAL(187, 0.000000f),
                new CIPAttributeREAL(188, 0.000000f),
                new CIPAttributeREAL(206, 0.000453000005f),
                new CIPAttributeUSINT(190, 0),
                new CIPAttributeUSINT(191, 0),
                new CIPAttributeUSINT(201, 1),
                new CIPAttributeUSINT(202, 1),
                new CIPAttributeUSINT(250, 2),
                new CIPAttributeREAL(498, 0.000000f),
                new CIPAttributeREAL(499, 0.000000f),
                new CIPAttributeREAL(500, 0.000000f),
                new CIPAttributeREAL(441, 19.076227f),
                new CIPAttributeREAL(461, 76.30491f),
                new CIPAttributeREAL(462, 0.000000f),
                new CIPAttributeUDINT(706, 1),
                new CIPAttributeREAL(707, 100.000000f),
                new CIPAttributeUDINT(708, 4),
                new CIPAttributeUINTLENGTH_BYTEARRAY(29, new byte[] { 0xFF, 0x02, 0x02, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF }),
                new CIPAttributeUSINT(92, 0),
                new CIPAttributeREAL(205, 0.000000f),
                new CIPAttributeREAL(186, 0.000000f),
                new CIPAttributeREAL(93, 2700.00000f),
                new CIPAttributeREAL(94, -2700.00000f),
                new CIPAttributeWORD(189, 323),
                new CIPAttributeREAL(561, 0.000000f),
                new CIPAttributeREAL(169, 19.076227f),
                new CIPAttributeREAL(469, 0.000000f),
                new CIPAttributeDINT(1371, 102143),
                new CIPAttributeDINT(1372, 1000),
                new CIPAttributeREAL(1374, 1.00000000f),
                new CIPAttributeUSINT(1375, 0),
                new CIPAttributeREAL(1376, 1.00000000f),
                new CIPAttributeUSINT(1377, 0),
                new CIPAttributeREAL(252, 1763.35242f),
                new CIPAttributeREAL(253, 0.000505819021f),
                new CIPAttributeREAL(254, 57.0000000f),
                new CIPAttributeREAL(109, 1.00000000f),
                new CIPAttributeUSINT(111, 1),
                new CIPAttributeUSINT(203, 0),
                new CIPAttributeREAL(204, 1.00000000f),
                new CIPAttributeREAL(553, 142.050201f),
                new CIPAttributeUSINT(563, 0),
                new CIPAttributeUSINT(805, 2),
                new CIPAttributeREAL(806, 200.000000f),
                new CIPAttributeREAL(807, 0.000000f),
                new CIPAttributeREAL(809, 0.500000000f),
                new CIPAttributeDWORD(108, 2),
                new CIPAttributeUSINT(590, 0),
                new CIPAttributeREAL(591, 0.000000f),
                new CIPAttributeREAL(592, 0.000000f),
                new CIPAttributeREAL(594, 0.000000f),
                new CIPAttributeREAL(608, 1.00000000f),
                new CIPAttributeREAL(609, 0.000000f),
                new CIPAttributeUSINT(836, 1),
                new CIPAttributeREAL(837, 4000.00000f),
                new CIPAttributeREAL(838, 360.000000f),
                new CIPAttributeREAL(839, 5.00000000f),
                new CIPAttributeREAL(617, 0.000000f),
                new CIPAttributeUSINT(765, 1),
                new CIPAttributeREAL(255, 730.000000f),
                new CIPAttributeUSINT(618, 1),
                new CIPAttributeUSINT(759, 0),
                new CIPAttributeUSINT(766, 0),
                new CIPAttributeUSINT(767, 0),
                new CIPAttributeUSINT(589, 0),
                new CIPAttributeREAL(1074, 1.00000000f),
                new CIPAttributeREAL(1075, 1000.00000f),
                new CIPAttributeREAL(1076, 460.000000f),
                new CIPAttributeREAL(1077, 600.000000f),
                new CIPAttributeUSINT(1008, 0),
                new CIPAttributeREAL(768, 8.5000000f),
                new CIPAttributeREAL(769, 0.707000017f),
                new CIPAttributeREAL(770, 0.000000f),
                new CIPAttributeREAL(771, 1.00000000f),
                new CIPAttributeREAL(772, 0.000000f),
                new CIPAttributeREAL(773, 0.707000017f),
                new CIPAttributeREAL(774, 0.000000f),
                new CIPAttributeREAL(775, 1.00000000f),
                new CIPAttributeREAL(512, 0.000000f),
                new CIPAttributeREAL(513, 0.000000f),
                new CIPAttributeREAL(514, 0.000000f),
                new CIPAttributeREAL(852, 0.707000017f),
                new CIPAttributeREAL(853, 0.000000f),
                new CIPAttributeREAL(854, 1.00000000f),
                new CIPAttributeREAL(855, 0.707000017f),
                new CIPAttributeREAL(856, 0.000000f),
                new CIPAttributeREAL(857, 1.00000000f),
                new CIPAttributeREAL(858, 0.707000017f),
                new CIPAttributeREAL(859, 0.000000f),
                new CIPAttributeREAL(860, 1.00000000f),
                new CIPAttributeREAL(861, 0.707000017f),
                new CIPAttributeREAL(862, 0.000000f),
                new CIPAttributeREAL(863, 1.00000000f),
                new CIPAttributeUSINT(845, 4),
                new CIPAttributeREAL(846, 0.100000001f),
                new CIPAttributeREAL(847, 152.609820f),
                new CIPAttributeREAL(848, 0.707000017f),
                new CIPAttributeREAL(849, 0.707000017f),
                new CIPAttributeREAL(1018, 0.000000f),
                new CIPAttributeREAL(819, 70.4894104f),
                new CIPAttributeREAL(820, 100.000000f),
                new CIPAttributeREAL(821, 1.00000000f),
                new CIPAttributeREAL(822, 0.000000f),
                new CIPAttributeREAL(823, 0.000000f),
                new CIPAttributeREAL(865, 0.000000f),
                new CIPAttributeREAL(866, 0.707000017f),
                new CIPAttributeREAL(867, 0.000000f),
                new CIPAttributeREAL(868, 1.00000000f),
                new CIPAttributeUSINT(77, 1)
            };

            // Tied values for J4: 332, 337 and 553 are 142.050201, 334 is 0.9 of that (127.84518),
            // 198 is 4 × 197 (19.076227 × 4 ≈ 76.30491), 847 is 8 × 197 (≈ 152.60982), and 206
            // equals 1330 (0.000453000005). ToArray passes the record its own copy of the list.
            return new AxisRepositoryRecord(ServoRevision, ServoCatalogNo, AxisName, Version, accessBits, attributes.ToArray());
        }

        /// <summary>
        /// Produces the J5 record. It shares its catalog string with J6, but shares most of its
        /// attribute values with J4: 1314, 1329, 1434, 200, 197, 198 and 847, and the 1319 to 1341
        /// block except 1320.
        /// </summary>
        private static IRepositoryRecord Get_Solrenex_NJ40_250_J5_V1_2198_D020_ERS3_13()
        {
            // Matches the name in both J5 keys; the record and its keys are linked only by this
            // literal and its copies in the constructor.
            string AxisName = "Solrenex_NJ40_250_J5";
            // Version 1, the value its versioned key in ManagedObjectRecords carries.
            int Version = 1;
            // J5 is the first of two axes on this catalog string; J6 repeats it.
            string ServoCatalogNo = "2198-D020-ERS3";
            // Revision 13; the same revision appears in both J5 keys.
            int ServoRevision = 13;

            // Identical to the other axis builders. These arrays are equal across builders only
            // because the literals were copied, so to confirm that a change reached every axis,
            // look for this first word in all six builders.
            int[] ovAttr = new int[5] { 0x1A1F, 0x2001600, 0x400, 0x1FFE0580, 0x39E };
            // Unchanged five-word array. 0xEFFFFDFF differs from 0xFFFFFFFF in just two bits,
            // which shows up as -268435969 rather than -1.
            int[] writeAttrClassServo = new int[5] { unchecked((int)0xF7FFFFFF), 0x30FF9FBF, unchecked((int)0xEFFFFDFF), 0x6FFF, 0x0 };
            // Unchanged twenty-word array. The sixteenth word, 0x7, is the last nonzero one.
            int[] writeAttrInstServo = new int[20] { unchecked((int)0xC0000002), 0xFFC7F, unchecked((int)0xFB023F80), 0x1FFFC8FF, 0x4080280, unchecked((int)0xDE600000), unchecked((int)0x8DE21FE7), 0x3F000F02, unchecked((int)0xFF07C9E8), unchecked((int)0xFFFFFFFF), unchecked((int)0xFDFFFFFF), 0xE, unchecked((int)0xFFFFFE00), unchecked((int)0xFFFFFFFF), unchecked((int)0xFFFFFFFF), 0x7, 0x0, 0x0, 0x0, 0x0 };
            // Unchanged. The eleventh word, 0x1FC7FF, is the last nonzero one before the zeros.
            int[] writeAttrClassMotionAxis = new int[20] { 0x38070, unchecked((int)0xFF7BF76E), unchecked((int)0xD3F00073), 0x120980, 0xF800090, 0xA76F, 0x1F00, 0x3003E7FB, 0x144008, 0xFFF50, 0x1FC7FF, 0x0, 0x0, 0x0, 0x0, 0x0, 0x0, 0x0, 0x0, 0x0 };

            // Access data for J5 comes out equal to J4's and J6's even though their catalog
            // strings differ, because nothing here selects it by catalog string.
            AccessBits accessBits = new AccessBits(ovAttr, writeAttrClassServo, writeAttrInstServo, writeAttrClassMotionAxis);

            // Against J4, 79 goes back to 0, and 93 and 94 become 123 and -123. 254 is 20, as in
            // J6, while 252 keeps J4's 1763.35242. 1320 is 8.99 instead of 6.79, and the rest of
            // 1314 to 1341 equals J4. 502 is 1500, 806 is 300, the only axis above 200, and 589
            // and 590 are 1 with 591, 592 and 594 set (594 is 0.256556447).
            List<ICIPAttribute> attributes = new List<ICIPAttribute>
            {
                new CIPAttributeUSINT(30, 2),
                new CIPAttributeUSINT(31, 2),
                new CIPAttributeUSINT(1313, 0),
                new CIPAttributeSTRING(251, "<none>"),
                new CIPAttributeUSINT(1413, 8),
                new CIPAttributeUSINT(1315, 1),
                new CIPAttributeUSINT(45, 0),
                new CIPAttributeREAL(82, 1000.000000f),
                new CIPAttributeSTRING(80, "Degrees"),
                new CIPAttributeREAL(81, 0.25000000f),
                new CIPAttributeDINT(84, 1000000),
                new CIPAttributeUSINT(85, 0),
                new CIPAttributeUSINT(86, 1),
                new CIPAttributeUSINT(87, 0),
                new CIPAttributeDWORD(88, 0),
                new CIPAttributeREAL(89, 0.000000f),
                new CIPAttributeREAL(90, 0.000000f),
                new CIPAttributeREAL(112, 10.0000000f),
                new CIPAttributeREAL(113, 1.00000000f),
                new CIPAttributeREAL(114, 363.455000f),
                new CIPAttributeREAL(115, 9926.60156f),
                new CIPAttributeREAL(116, 9926.60156f),
                new CIPAttributeUSINT(117, 0),
                new CIPAttributeDWORD(21, 1),
                new CIPAttributeREAL(22, 0.10000000f),
                new CIPAttributeREAL(215, 100.000000f),
                new CIPAttributeREAL(216, 100.000000f),
                new CIPAttributeREAL(227, 7.13492346f),
                new CIPAttributeREAL(228, 0.0427594070f),
                new CIPAttributeREAL(231, 0.000000f),
                new CIPAttributeREAL(232, 0.000000f),
                new CIPAttributeREAL(421, 0.000000f),
                new CIPAttributeREAL(423, 0.000000f),
                new CIPAttributeREAL(193, 30.0000000f),
                new CIPAttributeREAL(194, 50.0000000f),
                new CIPAttributeREAL(195, 100.000000f),
                new CIPAttributeREAL(196, 1.00000000f),
                new CIPAttributeREAL(200, 0.00052144396f),
                new CIPAttributeREAL(197, 19.076227f),
                new CIPAttributeREAL(198, 76.30491f),
                new CIPAttributeREAL(321, 0.000000f),
                new CIPAttributeREAL(325, 641.391113f),
                new CIPAttributeREAL(326, -641.391113f),
                new CIPAttributeREAL(327, 384.834656f),
                new CIPAttributeREAL(329, 4.2759409f),
                new CIPAttributeREAL(332, 188.075302f),
                new CIPAttributeREAL(333, -188.075302f),
                new CIPAttributeREAL(334, 169.267760f),
                new CIPAttributeREAL(337, 188.075302f),
                new CIPAttributeREAL(338, 0.10000000f),
                new CIPAttributeREAL(352, 0.000000f),
                new CIPAttributeWORD(356, 2),
                new CIPAttributeREAL(118, 271113.125f),
                new CIPAttributeREAL(119, 271113.125f),
                new CIPAttributeDWORD(120, 7),
                new CIPAttributeREAL(44, 1.00000000f),
                new CIPAttributeREAL(485, 28361.7187f),
                new CIPAttributeREAL(486, 28361.7187f),
                new CIPAttributeREAL(442, 1.89999998f),
                new CIPAttributeREAL(445, 0.000000f),
                new CIPAttributeBYTE(446, 1),
                new CIPAttributeREAL(465, 59.1561900f),
                new CIPAttributeREAL(466, 0.0100000000f),
                new CIPAttributeBYTE(467, 0),
                new CIPAttributeREAL(471, 4.2759409f),
                new CIPAttributeREAL(496, 0.0567101575f),
                new CIPAttributeREAL(502, 1500.00000f),
                new CIPAttributeREAL(503, 0.000000f),
                new CIPAttributeREAL(506, 1000000.00000f),
                new CIPAttributeREAL(508, 200.000000f),
                new CIPAttributeREAL(509, 0.000000f),
                new CIPAttributeREAL(510, 10.0000000f),
                new CIPAttributeREAL(511, 0.000000f),
                new CIPAttributeREAL(525, 0.000000f),
                new CIPAttributeREAL(527, 0.000000f),
                new CIPAttributeREAL(554, 1000.000000f),
                new CIPAttributeUSINT(610, 1),
                new CIPAttributeUSINT(614, 0),
                new CIPAttributeREAL(615, 0.0399999991f),
                new CIPAttributeREAL(616, 0.0199999996f),
                new CIPAttributeREAL(628, 0.000000f),
                new CIPAttributeREAL(636, 0.000000f),
                new CIPAttributeUSINT(647, 0),
                new CIPAttributeUSINT(646, 0),
                new CIPAttributeUINTLENGTH_BYTEARRAY(672, new byte[] { 0xFF, 0xFF, 0x04, 0x04, 0x02, 0x04, 0xFF, 0x04, 0x02, 0x02, 0x04, 0x04, 0xFF, 0x04, 0x02, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0x02, 0xFF, 0xFF, 0xFF, 0xFF, 0x04, 0xFF, 0xFF, 0xFF, 0xFF, 0x02, 0x04, 0x02, 0x04, 0xFF, 0x02, 0x04, 0xFF, 0x02, 0x04, 0xFF, 0x04, 0x02, 0x04, 0x02, 0x04, 0xFF, 0x02, 0x02, 0x02, 0xFF, 0xFF, 0x02, 0x01, 0x02, 0x02, 0xFF, 0xFF, 0xFF, 0x02, 0xFF, 0xFF }),
                new CIPAttributeUINTLENGTH_BYTEARRAY(908, new byte[] { 0xFF, 0x04, 0x02, 0xFF, 0xFF, 0x04, 0x01, 0x04, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0x04, 0xFF, 0x04, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF }),
                new CIPAttributeREAL(695, 120.000000f),
                new CIPAttributeREAL(697, 110.000000f),
                new CIPAttributeREAL(699, 110.000000f),
                new CIPAttributeREAL(781, 0.000000f),
                new CIPAttributeREAL(782, 0.000000f),
                new CIPAttributeREAL(790, 0.000000f),
                new CIPAttributeREAL(825, 0.000000f),
                new CIPAttributeREAL(827, 0.000000f),
                new CIPAttributeREAL(828, 1.00000000f),
                new CIPAttributeREAL(562, 100.000000f),
                new CIPAttributeUDINT(1314, 5609),
                new CIPAttributeUSINT(1316, 0),
                new CIPAttributeUSINT(1317, 0),
                new CIPAttributeREAL(1318, 400.000000f),
                new CIPAttributeREAL(1319, 4.78000021f),
                new CIPAttributeREAL(1320, 8.99000000f),
                new CIPAttributeREAL(1321, 2.35619450f),
                new CIPAttributeREAL(1322, 100.000000f),
                new CIPAttributeUSINT(1323, 0),
                new CIPAttributeREAL(1324, 0.000000f),
                new CIPAttributeREAL(1325, 70.0000000f),
                new CIPAttributeREAL(1326, 1.00000000f),
                new CIPAttributeREAL(1327, 1.72000003f),
                new CIPAttributeREAL(1328, 0.0133500005f),
                new CIPAttributeUINT(1329, 8),
                new CIPAttributeREAL(1330, 0.000453000005f),
                new CIPAttributeREAL(1331, 6000.00000f),
                new CIPAttributeREAL(1332, 6000.00000f),
                new CIPAttributeREAL(1339, 5.00000000f),
                new CIPAttributeREAL(1340, 1.04999995f),
                new CIPAttributeREAL(1341, 63.4796638f),
                new CIPAttributeUSINT(1411, 0),
                new CIPAttributeUSINT(1414, 0),
                new CIPAttributeUSINT(1415, 1),
                new CIPAttributeUDINT(1416, 524288),
                new CIPAttributeUDINT(1417, 1),
                new CIPAttributeUDINT(1418, 1),
                new CIPAttributeREAL(1434, 10185.9150f),
                new CIPAttributeREAL(1435, 0.000000f),
                new CIPAttributeUINTLENGTH_REALARRAY(2310, new float[] {100.000000f, 100.000000f, 100.000000f, 100.000000f, 100.000000f, 100.000000f, 100.000000f, 100.000000f }),
                new CIPAttributeUINT(2403, 1),
                new CIPAttributeUINT(2404, 1),
                new CIPAttributeUINTLENGTH_UINTARRAY(46, new ushort[] {520, 259, 131, 1402, 493, 494, 135 }),
                new CIPAttributeUINTLENGTH_UINTARRAY(47, new ushort[] {491 }),
                new CIPAttributeUSINT(70, 0),
                new CIPAttributeUSINT(1370, 2),
                new CIPAttributeUSINT(1373, 0),
                new CIPAttributeUSINT(71, 0),
                new CIPAttributeREAL(72, 360.000000f),
                new CIPAttributeREAL(73, 1.00000000f),
                new CIPAttributeREAL(74, 1.00000000f),
                new CIPAttributeREAL(75, 1.00000000f),
                new CIPAttributeREAL(76, 1000.00000f),
                new CIPAttributeDINT(78, 360000),
                new CIPAttributeUSINT(79, 0),
                new CIPAttributeREAL(170, 0.000000f),
                new CIPAttributeREAL(171, 0.000000f),
                new CIPAttributeREAL(187, 0.000000f),
                new CIPAttributeREAL(188, 0.000000f),
                new CIPAttributeREAL(206, 0.000453000005f),
                new CIPAttributeUSINT(190, 0),
                new CIPAttributeUSINT(191, 0),
                new CIPAttributeUSINT(201, 1),
                new CIPAttributeUSINT(202, 1),
                new CIPAttributeUSINT(250, 2),
                new CIPAttributeREAL(498, 0.000000f),
                new CIPAttributeREAL(499, 0.000000f),
                new CIPAttributeREAL(500, 0.000000f),
                new CIPAttributeREAL(441, 19.076227f),
                new CIPAttributeREAL(461, 76.30491f),
                new CIPAttributeREAL(462, 0.000000f),
                new CIPAttributeUDINT(706, 1),
                new CIPAttributeREAL(707, 100.000000f),
                new CIPAttributeUDINT(708, 4),
                new CIPAttributeUINTLENGTH_BYTEARRAY(29, new byte[] { 0xFF, 0x02, 0x02, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF }),
                new CIPAttributeUSINT(92, 0),
                new CIPAttributeREAL(205, 0.000000f),
                new CIPAttributeREAL(186, 0.000000f),
                new CIPAttributeREAL(93, 123.000000f),
                new CIPAttributeREAL(94, -123.000000f),
                new CIPAttributeWORD(189, 323),
                new CIPAttributeREAL(561, 0.000000f),
                new CIPAttributeREAL(169, 19.076227f),
                new CIPAttributeREAL(469, 0.000000f),
                new CIPAttributeDINT(1371, 84192),
                new CIPAttributeDINT(1372, 1000),
                new CIPAttributeREAL(1374, 1.00000000f),
                new CIPAttributeUSINT(1375, 0),
                new CIPAttributeREAL(1376, 1.00000000f),
                new CIPAttributeUSINT(1377, 0),
                new CIPAttributeREAL(252, 1763.35242f),
                new CIPAttributeREAL(253, 0.000505819021f),
                new CIPAttributeREAL(254, 20.0000000f),
                new CIPAttributeREAL(109, 1.00000000f),
                new CIPAttributeUSINT(111, 1),
                new CIPAttributeUSINT(203, 0),
                new CIPAttributeREAL(204, 1.00000000f),
                new CIPAttributeREAL(553, 188.075302f),
                new CIPAttributeUSINT(563, 0),
                new CIPAttributeUSINT(805, 2),
                new CIPAttributeREAL(806, 300.000000f),
                new CIPAttributeREAL(807, 0.000000f),
                new CIPAttributeREAL(809, 0.500000000f),
                new CIPAttributeDWORD(108, 2),
                new CIPAttributeUSINT(590, 1),
                new CIPAttributeREAL(591, 100.000000f),
                new CIPAttributeREAL(592, 50.0000000f),
                new CIPAttributeREAL(594, 0.256556447f),
                new CIPAttributeREAL(608, 1.00000000f),
                new CIPAttributeREAL(609, 0.000000f),
                new CIPAttributeUSINT(836, 1),
                new CIPAttributeREAL(837, 4000.00000f),
                new CIPAttributeREAL(838, 360.000000f),
                new CIPAttributeREAL(839, 5.00000000f),
                new CIPAttributeREAL(617, 0.000000f),
                new CIPAttributeUSINT(765, 1),
                new CIPAttributeREAL(255, 730.000000f),
                new CIPAttributeUSINT(618, 1),
                new CIPAttributeUSINT(759, 0),
                new CIPAttributeUSINT(766, 0),
                new CIPAttributeUSINT(767, 0),
                new CIPAttributeUSINT(589, 1),
                new CIPAttributeREAL(1074, 1.00000000f),
                new CIPAttributeREAL(1075, 1000.00000f),
                new CIPAttributeREAL(1076, 460.000000f),
                new CIPAttributeREAL(1077, 600.000000f),
                new CIPAttributeUSINT(1008, 0),
                new CIPAttributeREAL(768, 8.5000000f),
                new CIPAttributeREAL(769, 0.707000017f),
                new CIPAttributeREAL(770, 0.000000f),
                new CIPAttributeREAL(771, 1.00000000f),
                new CIPAttributeREAL(772, 0.000000f),
                new CIPAttributeREAL(773, 0.707000017f),
                new CIPAttributeREAL(774, 0.000000f),
                new CIPAttributeREAL(775, 1.00000000f),
                new CIPAttributeREAL(512, 0.000000f),
                new CIPAttributeREAL(513, 0.000000f),
                new CIPAttributeREAL(514, 0.000000f),
                new CIPAttributeREAL(852, 0.707000017f),
                new CIPAttributeREAL(853, 0.000000f),
                new CIPAttributeREAL(854, 1.00000000f),
                new CIPAttributeREAL(855, 0.707000017f),
                new CIPAttributeREAL(856, 0.000000f),
                new CIPAttributeREAL(857, 1.00000000f),
                new CIPAttributeREAL(858, 0.707000017f),
                new CIPAttributeREAL(859, 0.000000f),
                new CIPAttributeREAL(860, 1.00000000f),
                new CIPAttributeREAL(861, 0.707000017f),
                new CIPAttributeREAL(862, 0.000000f),
                new CIPAttributeREAL(863, 1.00000000f),
                new CIPAttributeUSINT(845, 4),
                new CIPAttributeREAL(846, 0.100000001f),
                new CIPAttributeREAL(847, 152.609820f),
                new CIPAttributeREAL(848, 0.707000017f),
                new CIPAttributeREAL(849, 0.707000017f),
                new CIPAttributeREAL(1018, 0.000000f),
                new CIPAttributeREAL(819, 85.5188217f),
                new CIPAttributeREAL(820, 100.000000f),
                new CIPAttributeREAL(821, 1.00000000f),
                new CIPAttributeREAL(822, 0.000000f),
                new CIPAttributeREAL(823, 0.000000f),
                new CIPAttributeREAL(865, 0.000000f),
                new CIPAttributeREAL(866, 0.707000017f),
                new CIPAttributeREAL(867, 0.000000f),
                new CIPAttributeREAL(868, 1.00000000f),
                new CIPAttributeUSINT(77, 1)
            };

            // Ties for J5: 332, 337 and 553 are 188.075302, and 334 is 0.9 of that (169.26776).
            // 471 equals 329, and 329 is 100 × 228 (0.042759407 × 100 ≈ 4.2759409). 169, 441 and
            // 461 follow 197 and 198 as in J4.
            return new AxisRepositoryRecord(ServoRevision, ServoCatalogNo, AxisName, Version, accessBits, attributes.ToArray());
        }

        /// <summary>
        /// Produces the J6 record, the last axis. It returns to the J1 values for 200, 197, 198,
        /// 847 and 1434, but it has its own 1314 value, 5608, the lowest of the six.
        /// </summary>
        private static IRepositoryRecord Get_Solrenex_NJ40_250_J6_V1_2198_D020_ERS3_13()
        {
            // Matches the name in both J6 keys. The coordinate-system name further down is a
            // different literal used in keys of a different type.
            string AxisName = "Solrenex_NJ40_250_J6";
            // Version 1, like the other five axes.
            int Version = 1;
            // Same catalog string as J5, so the J5 and J6 keys differ only by name.
            string ServoCatalogNo = "2198-D020-ERS3";
            // Revision 13, so all six axes appear under a single revision in this table.
            int ServoRevision = 13;

            // The sixth copy of the five-word array.
            int[] ovAttr = new int[5] { 0x1A1F, 0x2001600, 0x400, 0x1FFE0580, 0x39E };
            // The sixth copy. The pair of unchecked casts is what lets these uint-range literals
            // compile as int.
            int[] writeAttrClassServo = new int[5] { unchecked((int)0xF7FFFFFF), 0x30FF9FBF, unchecked((int)0xEFFFFDFF), 0x6FFF, 0x0 };
            // The sixth copy of the instance array. 0xDE600000 and 0xFB023F80 also carry the top
            // bit and so read back as negative ints.
            int[] writeAttrInstServo = new int[20] { unchecked((int)0xC0000002), 0xFFC7F, unchecked((int)0xFB023F80), 0x1FFFC8FF, 0x4080280, unchecked((int)0xDE600000), unchecked((int)0x8DE21FE7), 0x3F000F02, unchecked((int)0xFF07C9E8), unchecked((int)0xFFFFFFFF), unchecked((int)0xFDFFFFFF), 0xE, unchecked((int)0xFFFFFE00), unchecked((int)0xFFFFFFFF), unchecked((int)0xFFFFFFFF), 0x7, 0x0, 0x0, 0x0, 0x0 };
            // The sixth copy; with J6, every axis builder holds the same four word arrays.
            int[] writeAttrClassMotionAxis = new int[20] { 0x38070, unchecked((int)0xFF7BF76E), unchecked((int)0xD3F00073), 0x120980, 0xF800090, 0xA76F, 0x1F00, 0x3003E7FB, 0x144008, 0xFFF50, 0x1FC7FF, 0x0, 0x0, 0x0, 0x0, 0x0, 0x0, 0x0, 0x0, 0x0 };

            // The last axis AccessBits. The coordinate-system builders below call the same
            // constructor with much shorter arrays.
            AccessBits accessBits = new AccessBits(ovAttr, writeAttrClassServo, writeAttrInstServo, writeAttrClassMotionAxis);

            // Against J5, 79 is 1, and 93 and 94 are 2700 and -2700, as in J4. 1314 is 5608, 1329
            // returns to 10, and 1339 is 3.5, the smallest across axes, while 1331 and 1332 stay
            // 6000 as for J4 and J5. 200, 197, 198, 847 and 1434 return to the J1 values. 252 is
            // 1403.78259, 806 is 100, and 589 to 594 are zero again.
            List<ICIPAttribute> attributes = new List<ICIPAttribute>
            {
                new CIPAttributeUSINT(30, 2),
                new CIPAttributeUSINT(31, 2),
                new CIPAttributeUSINT(1313, 0),
                new CIPAttributeSTRING(251, "<none>"),
                new CIPAttributeUSINT(1413, 8),
                new CIPAttributeUSINT(1315, 1),
                new CIPAttributeUSINT(45, 0),
                new CIPAttributeREAL(82, 1000.000000f),
                new CIPAttributeSTRING(80, "Degrees"),
                new CIPAttributeREAL(81, 0.25000000f),
                new CIPAttributeDINT(84, 1000000),
                new CIPAttributeUSINT(85, 0),
                new CIPAttributeUSINT(86, 1),
                new CIPAttributeUSINT(87, 0),
                new CIPAttributeDWORD(88, 0),
                new CIPAttributeREAL(89, 0.000000f),
                new CIPAttributeREAL(90, 0.000000f),
                new CIPAttributeREAL(112, 10.0000000f),
                new CIPAttributeREAL(113, 1.00000000f),
                new CIPAttributeREAL(114, 543.903320f),
                new CIPAttributeREAL(115, 16175.5557f),
                new CIPAttributeREAL(116, 16175.5557f),
                new CIPAttributeUSINT(117, 0),
                new CIPAttributeDWORD(21, 1),
                new CIPAttributeREAL(22, 0.10000000f),
                new CIPAttributeREAL(215, 100.000000f),
                new CIPAttributeREAL(216, 100.000000f),
                new CIPAttributeREAL(227, 10.7572603f),
                new CIPAttributeREAL(228, 0.0639886186f),
                new CIPAttributeREAL(231, 0.000000f),
                new CIPAttributeREAL(232, 0.000000f),
                new CIPAttributeREAL(421, 0.000000f),
                new CIPAttributeREAL(423, 0.000000f),
                new CIPAttributeREAL(193, 30.0000000f),
                new CIPAttributeREAL(194, 50.0000000f),
                new CIPAttributeREAL(195, 100.000000f),
                new CIPAttributeREAL(196, 1.00000000f),
                new CIPAttributeREAL(200, 0.0005253502f),
                new CIPAttributeREAL(197, 18.934385f),
                new CIPAttributeREAL(198, 75.73754f),
                new CIPAttributeREAL(321, 0.000000f),
                new CIPAttributeREAL(325, 767.863464f),
                new CIPAttributeREAL(326, -767.863464f),
                new CIPAttributeREAL(327, 575.89758f),
                new CIPAttributeREAL(329, 6.39886240f),
                new CIPAttributeREAL(332, 257.251900f),
                new CIPAttributeREAL(333, -257.251900f),
                new CIPAttributeREAL(334, 231.526700f),
                new CIPAttributeREAL(337, 257.251900f),
                new CIPAttributeREAL(338, 0.10000000f),
                new CIPAttributeREAL(352, 0.000000f),
                new CIPAttributeWORD(356, 2),
                new CIPAttributeREAL(118, 481057.188f),
                new CIPAttributeREAL(119, 481057.188f),
                new CIPAttributeDWORD(120, 7),
                new CIPAttributeREAL(44, 1.00000000f),
                new CIPAttributeREAL(485, 46215.875f),
                new CIPAttributeREAL(486, 46215.875f),
                new CIPAttributeREAL(442, 1.89999998f),
                new CIPAttributeREAL(445, 0.000000f),
                new CIPAttributeBYTE(446, 1),
                new CIPAttributeREAL(465, 97.1180801f),
                new CIPAttributeREAL(466, 0.0100000000f),
                new CIPAttributeBYTE(467, 0),
                new CIPAttributeREAL(471, 6.39886240f),
                new CIPAttributeREAL(496, 0.0712361038f),
                new CIPAttributeREAL(502, 1500.00000f),
                new CIPAttributeREAL(503, 0.000000f),
                new CIPAttributeREAL(506, 1000000.00000f),
                new CIPAttributeREAL(508, 200.000000f),
                new CIPAttributeREAL(509, 0.000000f),
                new CIPAttributeREAL(510, 10.0000000f),
                new CIPAttributeREAL(511, 0.000000f),
                new CIPAttributeREAL(525, 0.000000f),
                new CIPAttributeREAL(527, 0.000000f),
                new CIPAttributeREAL(554, 1000.000000f),
                new CIPAttributeUSINT(610, 1),
                new CIPAttributeUSINT(614, 0),
                new CIPAttributeREAL(615, 0.0399999991f),
                new CIPAttributeREAL(616, 0.0199999996f),
                new CIPAttributeREAL(628, 0.000000f),
                new CIPAttributeREAL(636, 0.000000f),
                new CIPAttributeUSINT(647, 0),
                new CIPAttributeUSINT(646, 0),
                new CIPAttributeUINTLENGTH_BYTEARRAY(672, new byte[] { 0xFF, 0xFF, 0x04, 0x04, 0x02, 0x04, 0xFF, 0x04, 0x02, 0x02, 0x04, 0x04, 0xFF, 0x04, 0x02, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0x02, 0xFF, 0xFF, 0xFF, 0xFF, 0x04, 0xFF, 0xFF, 0xFF, 0xFF, 0x02, 0x04, 0x02, 0x04, 0xFF, 0x02, 0x04, 0xFF, 0x02, 0x04, 0xFF, 0x04, 0x02, 0x04, 0x02, 0x04, 0xFF, 0x02, 0x02, 0x02, 0xFF, 0xFF, 0x02, 0x01, 0x02, 0x02, 0xFF, 0xFF, 0xFF, 0x02, 0xFF, 0xFF }),
                new CIPAttributeUINTLENGTH_BYTEARRAY(908, new byte[] { 0xFF, 0x04, 0x02, 0xFF, 0xFF, 0x04, 0x01, 0x04, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0x04, 0xFF, 0x04, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF }),
                new CIPAttributeREAL(695, 120.000000f),
                new CIPAttributeREAL(697, 110.000000f),
                new CIPAttributeREAL(699, 110.000000f),
                new CIPAttributeREAL(781, 0.000000f),
                new CIPAttributeREAL(782, 0.000000f),
                new CIPAttributeREAL(790, 0.000000f),
                new CIPAttributeREAL(825, 0.000000f),
                new CIPAttributeREAL(827, 0.000000f),
                new CIPAttributeREAL(828, 1.00000000f),
                new CIPAttributeREAL(562, 100.000000f),
                new CIPAttributeUDINT(1314, 5608),
                new CIPAttributeUSINT(1316, 0),
                new CIPAttributeUSINT(1317, 0),
                new CIPAttributeREAL(1318, 400.000000f),
                new CIPAttributeREAL(1319, 3.93000000f),
                new CIPAttributeREAL(1320, 10.1099997f),
                new CIPAttributeREAL(1321, 1.64933610f),
                new CIPAttributeREAL(1322, 100.000000f),
                new CIPAttributeUSINT(1323, 0),
                new CIPAttributeREAL(1324, 0.000000f),
                new CIPAttributeREAL(1325, 70.0000000f),
                new CIPAttributeREAL(1326, 1.00000000f),
                new CIPAttributeREAL(1327, 1.83000004f),
                new CIPAttributeREAL(1328, 0.0132799996f),
                new CIPAttributeUINT(1329, 10),
                new CIPAttributeREAL(1330, 0.000396999987f),
                new CIPAttributeREAL(1331, 6000.00000f),
                new CIPAttributeREAL(1332, 6000.00000f),
                new CIPAttributeREAL(1339, 3.5f),
                new CIPAttributeREAL(1340, 0.891000000f),
                new CIPAttributeREAL(1341, 53.8148200f),
                new CIPAttributeUSINT(1411, 0),
                new CIPAttributeUSINT(1414, 0),
                new CIPAttributeUSINT(1415, 1),
                new CIPAttributeUDINT(1416, 524288),
                new CIPAttributeUDINT(1417, 1),
                new CIPAttributeUDINT(1418, 1),
                new CIPAttributeREAL(1434, 8148.73291f),
                new CIPAttributeREAL(1435, 0.000000f),
                new CIPAttributeUINTLENGTH_REALARRAY(2310, new float[] {100.000000f, 100.000000f, 100.000000f, 100.000000f, 100.000000f, 100.000000f, 100.000000f, 100.000000f }),
                new CIPAttributeUINT(2403, 1),
                new CIPAttributeUINT(2404, 1),
                new CIPAttributeUINTLENGTH_UINTARRAY(46, new ushort[] {520, 259, 131, 1402, 493, 494, 135 }),
                new CIPAttributeUINTLENGTH_UINTARRAY(47, new ushort[] {491 }),
                new CIPAttributeUSINT(70, 0),
                new CIPAttributeUSINT(1370, 2),
                new CIPAttributeUSINT(1373, 0),
                new CIPAttributeUSINT(71, 0),
                new CIPAttributeREAL(72, 360.000000f),
                new CIPAttributeREAL(73, 1.00000000f),
                new CIPAttributeREAL(74, 1.00000000f),
                new CIPAttributeREAL(75, 1.00000000f),
                new CIPAttributeREAL(76, 1000.00000f),
                new CIPAttributeDINT(78, 360000),
                new CIPAttributeUSINT(79, 1),
                new CIPAttributeREAL(170, 0.000000f),
                new CIPAttributeREAL(171, 0.000000f),
                new CIPAttributeREAL(187, 0.000000f),
                new CIPAttributeREAL(188, 0.000000f),
                new CIPAttributeREAL(206, 0.000396999987f),
                new CIPAttributeUSINT(190, 0),
                new CIPAttributeUSINT(191, 0),
                new CIPAttributeUSINT(201, 1),
                new CIPAttributeUSINT(202, 1),
                new CIPAttributeUSINT(250, 2),
                new CIPAttributeREAL(498, 0.000000f),
                new CIPAttributeREAL(499, 0.000000f),
                new CIPAttributeREAL(500, 0.000000f),
                new CIPAttributeREAL(441, 18.934385f),
                new CIPAttributeREAL(461, 75.73754f),
                new CIPAttributeREAL(462, 0.000000f),
                new CIPAttributeUDINT(706, 1),
                new CIPAttributeREAL(707, 100.000000f),
                new CIPAttributeUDINT(708, 4),
                new CIPAttributeUINTLENGTH_BYTEARRAY(29, new byte[] { 0xFF, 0x02, 0x02, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF }),
                new CIPAttributeUSINT(92, 0),
                new CIPAttributeREAL(205, 0.000000f),
                new CIPAttributeREAL(186, 0.000000f),
                new CIPAttributeREAL(93, 2700.00000f),
                new CIPAttributeREAL(94, -2700.00000f),
                new CIPAttributeWORD(189, 323),
                new CIPAttributeREAL(561, 0.000000f),
                new CIPAttributeREAL(169, 18.934385f),
                new CIPAttributeREAL(469, 0.000000f),
                new CIPAttributeDINT(1371, 5626),
                new CIPAttributeDINT(1372, 100),
                new CIPAttributeREAL(1374, 1.00000000f),
                new CIPAttributeUSINT(1375, 0),
                new CIPAttributeREAL(1376, 1.00000000f),
                new CIPAttributeUSINT(1377, 0),
                new CIPAttributeREAL(252, 1403.78259f),
                new CIPAttributeREAL(253, 0.000505819021f),
                new CIPAttributeREAL(254, 20.0000000f),
                new CIPAttributeREAL(109, 1.00000000f),
                new CIPAttributeUSINT(111, 1),
                new CIPAttributeUSINT(203, 0),
                new CIPAttributeREAL(204, 1.00000000f),
                new CIPAttributeREAL(553, 257.251900f),
                new CIPAttributeUSINT(563, 0),
                new CIPAttributeUSINT(805, 2),
                new CIPAttributeREAL(806, 100.000000f),
                new CIPAttributeREAL(807, 0.000000f),
                new CIPAttributeREAL(809, 0.500000000f),
                new CIPAttributeDWORD(108, 2),
                new CIPAttributeUSINT(590, 0),
                new CIPAttributeREAL(591, 0.000000f),
                new CIPAttributeREAL(592, 0.000000f),
                new CIPAttributeREAL(594, 0.000000f),
                new CIPAttributeREAL(608, 1.00000000f),
                new CIPAttributeREAL(609, 0.000000f),
                new CIPAttributeUSINT(836, 1),
                new CIPAttributeREAL(837, 4000.00000f),
                new CIPAttributeREAL(838, 360.000000f),
                new CIPAttributeREAL(839, 5.00000000f),
                new CIPAttributeREAL(617, 0.000000f),
                new CIPAttributeUSINT(765, 1),
                new CIPAttributeREAL(255, 730.000000f),
                new CIPAttributeUSINT(618, 1),
                new CIPAttributeUSINT(759, 0),
                new CIPAttributeUSINT(766, 0),
                new CIPAttributeUSINT(767, 0),
                new CIPAttributeUSINT(589, 0),
                new CIPAttributeREAL(1074, 1.00000000f),
                new CIPAttributeREAL(1075, 1000.00000f),
                new CIPAttributeREAL(1076, 460.000000f),
                new CIPAttributeREAL(1077, 600.000000f),
                new CIPAttributeUSINT(1008, 0),
                new CIPAttributeREAL(768, 8.5000000f),
                new CIPAttributeREAL(769, 0.707000017f),
                new CIPAttributeREAL(770, 0.000000f),
                new CIPAttributeREAL(771, 1.00000000f),
                new CIPAttributeREAL(772, 0.000000f),
                new CIPAttributeREAL(773, 0.707000017f),
                new CIPAttributeREAL(774, 0.000000f),
                new CIPAttributeREAL(775, 1.00000000f),
                new CIPAttributeREAL(512, 0.000000f),
                new CIPAttributeREAL(513, 0.000000f),
                new CIPAttributeREAL(514, 0.000000f),
                new CIPAttributeREAL(852, 0.707000017f),
                new CIPAttributeREAL(853, 0.000000f),
                new CIPAttributeREAL(854, 1.00000000f),
                new CIPAttributeREAL(855, 0.707000017f),
                new CIPAttributeREAL(856, 0.000000f),
                new CIPAttributeREAL(857, 1.00000000f),
                new CIPAttributeREAL(858, 0.707000017f),
                new CIPAttributeREAL(859, 0.000000f),
                new CIPAttributeREAL(860, 1.00000000f),
                new CIPAttributeREAL(861, 0.707000017f),
                new CIPAttributeREAL(862, 0.000000f),
                new CIPAttributeREAL(863, 1.00000000f),
                new CIPAttributeUSINT(845, 4),
                new CIPAttributeREAL(846, 0.100000001f),
                new CIPAttributeREAL(847, 151.475082f),
                new CIPAttributeREAL(848, 0.707000017f),
                new CIPAttributeREAL(849, 0.707000017f),
                new CIPAttributeREAL(1018, 0.000000f),
                new CIPAttributeREAL(819, 127.97725f),
                new CIPAttributeREAL(820, 100.000000f),
                new CIPAttributeREAL(821, 1.00000000f),
                new CIPAttributeREAL(822, 0.000000f),
                new CIPAttributeREAL(823, 0.000000f),
                new CIPAttributeREAL(865, 0.000000f),
                new CIPAttributeREAL(866, 0.707000017f),
                new CIPAttributeREAL(867, 0.000000f),
                new CIPAttributeREAL(868, 1.00000000f),
                new CIPAttributeUSINT(77, 1)
            };

            // Ties for J6: 332, 337 and 553 are 257.2519, and 334 is 0.9 of that (231.52671). 206
            // equals 1330 (0.000396999987), 471 equals 329, and 329 is 100 × 228 (0.0639886186 ×
            // 100 ≈ 6.39886).
            return new AxisRepositoryRecord(ServoRevision, ServoCatalogNo, AxisName, Version, accessBits, attributes.ToArray());
        }

        /// <summary>
        /// Runs the base constructor first, then assigns new dictionaries to the two inherited
        /// members. Building the table only creates keys and delegates; it runs no builder and
        /// allocates no attribute lists.
        /// </summary>
        public SolrenexNJ40250() : base()
        {
            // Maps each version-0 key to the version-1 key with the same name, catalog string and
            // revision, for six axes and for the coordinate system at revisions 9 and 10. The two
            // coordinate-system entries differ only in that last number. Each value here is also a
            // key of ManagedObjectRecords built with the same arguments; keep that pairing when
            // adding entries. The collection initializer calls Add, so two keys that compare equal
            // through the key type's Equals and GetHashCode throw ArgumentException when the table
            // is constructed.
            this.UseLatestAPMKeyToVersionedAPMKey = new Dictionary<IAPMKey, IAPMKey>
            {
                { new APMAxisKey("Solrenex_NJ40_250_J1",0,"2198-S086-ERS3",13), new APMAxisKey("Solrenex_NJ40_250_J1",1,"2198-S086-ERS3",13) },
                { new APMAxisKey("Solrenex_NJ40_250_J2",0,"2198-S086-ERS3",13), new APMAxisKey("Solrenex_NJ40_250_J2",1,"2198-S086-ERS3",13) },
                { new APMAxisKey("Solrenex_NJ40_250_J3",0,"2198-D057-ERS3",13), new APMAxisKey("Solrenex_NJ40_250_J3",1,"2198-D057-ERS3",13) },
                { new APMAxisKey("Solrenex_NJ40_250_J4",0,"2198-D057-ERS3",13), new APMAxisKey("Solrenex_NJ40_250_J4",1,"2198-D057-ERS3",13) },
                { new APMAxisKey("Solrenex_NJ40_250_J5",0,"2198-D020-ERS3",13), new APMAxisKey("Solrenex_NJ40_250_J5",1,"2198-D020-ERS3",13) },
                { new APMAxisKey("Solrenex_NJ40_250_J6",0,"2198-D020-ERS3",13), new APMAxisKey("Solrenex_NJ40_250_J6",1,"2198-D020-ERS3",13) },
                { new APMCoordinateSystemKey("Solrenex_NJ40_250_CS",0,9), new APMCoordinateSystemKey("Solrenex_NJ40_250_CS",1,9) },
                { new APMCoordinateSystemKey("Solrenex_NJ40_250_CS",0,10), new APMCoordinateSystemKey("Solrenex_NJ40_250_CS",1,10) }
            };

            // Maps each versioned key to a builder. The method groups convert to
            // Func<IRepositoryRecord> delegates, so a record is built only when a delegate is
            // invoked, and each invocation yields a brand-new record. Keys here are all version 1
            // and must carry the same name, catalog string and revision that the builder passes to
            // its record constructor. There are eight entries: six axes and two coordinate-system
            // revisions sharing one name.
            this.ManagedObjectRecords = new Dictionary<IAPMKey, System.Func<IRepositoryRecord>>
            {
                { new APMAxisKey("Solrenex_NJ40_250_J1",1,"2198-S086-ERS3",13), Get_Solrenex_NJ40_250_J1_V1_2198_S086_ERS3_13 },
                { new APMAxisKey("Solrenex_NJ40_250_J2",1,"2198-S086-ERS3",13), Get_Solrenex_NJ40_250_J2_V1_2198_S086_ERS3_13 },
                { new APMAxisKey("Solrenex_NJ40_250_J3",1,"2198-D057-ERS3",13), Get_Solrenex_NJ40_250_J3_V1_2198_D057_ERS3_13 },
                { new APMAxisKey("Solrenex_NJ40_250_J4",1,"2198-D057-ERS3",13), Get_Solrenex_NJ40_250_J4_V1_2198_D057_ERS3_13 },
                { new APMAxisKey("Solrenex_NJ40_250_J5",1,"2198-D020-ERS3",13), Get_Solrenex_NJ40_250_J5_V1_2198_D020_ERS3_13 },
                { new APMAxisKey("Solrenex_NJ40_250_J6",1,"2198-D020-ERS3",13), Get_Solrenex_NJ40_250_J6_V1_2198_D020_ERS3_13 },
                { new APMCoordinateSystemKey("Solrenex_NJ40_250_CS",1,9), Get_Solrenex_NJ40_250_CS_V1_9 },
                { new APMCoordinateSystemKey("Solrenex_NJ40_250_CS",1,10), Get_Solrenex_NJ40_250_CS_V1_10 }
            };
        }

        /// <summary>
        /// Use this to get a copy of the generated table.
        /// </summary>
        public static ARepositoryTable GetThisTable()
        {
            // Each call constructs a new table with its own two dictionaries, so one caller's
            // changes to them cannot reach another caller's table.
            return new SolrenexNJ40250();
        }


        /// <summary>
        /// Produces the coordinate-system record for revision 9. Its attribute list and access
        /// arrays are identical to the revision-10 builder's, and the two records differ only in
        /// the SW_Rev value, so a change meant for both revisions has to be made in both methods.
        /// </summary>
        private static IRepositoryRecord Get_Solrenex_NJ40_250_CS_V1_9()
        {
            // This name is shared by both coordinate-system builders and by all four
            // coordinate-system keys in the constructor. Unlike the axis records, there is no
            // catalog string: a coordinate-system key is just name, version and revision.
            string CSName = "Solrenex_NJ40_250_CS";
            // Version 1, like the axis records; the version-0 coordinate-system keys are aliases
            // for this version.
            int Version = 1;
            // Passed as the record's first argument and matched by the third argument of the
            // revision-9 APMCoordinateSystemKey. It is the only value that separates this builder
            // from the revision-10 one.
            int SW_Rev = 9;

            // Three words instead of the five used for axes. unchecked keeps the pattern of
            // 0xFF800102, stored as -8388350 because 0x100000000 minus 0xFF800102 is 0x7FFEFE,
            // which is 8388350. The other two words are zero.
            int[] cs_ovAttr = new int[3] { unchecked((int)0xFF800102), 0x0, 0x0 };
            // Only the first word is nonzero, and 0x1AFFF1 fits in int range without a cast.
            int[] cs_writeAttrClassCS = new int[3] { 0x1AFFF1, 0x0, 0x0 };
            // An empty array, not null, so AccessBits receives a zero-length array in this slot.
            // new int[0] { } compiles because the initializer has exactly zero items.
            int[] cs_writeAttrInstCS = new int[0] { };
            // Also empty. The axis builders fill this slot with twenty words; the
            // coordinate-system builders fill it with none.
            int[] cs_writeAttrClassMotionGroup = new int[0] { };

            // Same four-argument AccessBits constructor as the axis records, so this record
            // carries arrays of lengths 3, 3, 0 and 0 instead of 5, 5, 20 and 20.
            AccessBits csAccessBits = new AccessBits(cs_ovAttr, cs_writeAttrClassCS, cs_writeAttrInstCS, cs_writeAttrClassMotionGroup);


            // Attributes 3 and 10 both carry 6, and the array attributes 6, 8, 9, 11 and 12 each
            // hold six entries, all ones; attributes 2 and 16 both carry 4. Editing those counts
            // without the arrays, or the reverse, breaks that agreement. UDINT values use the u
            // suffix, DWORD 58 takes 7u, and DWORDs 70 and 94 take plain int literals. Most REAL
            // entries are zero; the nonzero ones are 40, 41, 64, 66, 67, 71 and 72.
            List<ICIPAttribute> attributes = new List<ICIPAttribute>
            {
                new CIPAttributeUDINT(2, 4u),
                new CIPAttributeUDINT(16, 4u),
                new CIPAttributeUDINT(3, 6u),
                new CIPAttributeDINT(5, 1),
                new CIPAttributeUINTLENGTH_BYTEARRAY(6, new Byte[] { 0x01,0x01,0x01,0x01,0x01,0x01 }),
                new CIPAttributeSTRING(7, "Coordination Units"),
                new CIPAttributeUINTLENGTH_REALARRAY(8, new float[] { 1F,1F,1F,1F,1F,1F }),
                new CIPAttributeUINTLENGTH_DINTARRAY(9, new int[] { 1,1,1,1,1,1 }),
                new CIPAttributeREAL(32, 0F),
                new CIPAttributeREAL(33, 0F),
                new CIPAttributeREAL(34, 0F),
                new CIPAttributeREAL(35, 0F),
                new CIPAttributeREAL(36, 0F),
                new CIPAttributeDINT(10, 6),
                new CIPAttributeUINTLENGTH_REALARRAY(11, new float[] { 1F,1F,1F,1F,1F,1F }),
                new CIPAttributeUINTLENGTH_DINTARRAY(12, new int[] { 1,1,1,1,1,1 }),
                new CIPAttributeREAL(40,860F),
                new CIPAttributeREAL(41,1225.5F),
                new CIPAttributeREAL(42, 0F),
                new CIPAttributeREAL(43, 0F),
                new CIPAttributeREAL(44, 0F),
                new CIPAttributeREAL(64,400F),
                new CIPAttributeREAL(65, 0F),
                new CIPAttributeREAL(66,550F),
                new CIPAttributeREAL(67,-210F),
                new CIPAttributeREAL(68, 0F),
                new CIPAttributeREAL(69, 0F),
                new CIPAttributeDWORD(58,7u),
                new CIPAttributeREAL(38, 0F),
                new CIPAttributeREAL(39, 0F),
                new CIPAttributeDWORD(70,1),
                new CIPAttributeREAL(71,0.1F),
                new CIPAttributeREAL(72,175F),
                new CIPAttributeREAL(73, 0F),
                new CIPAttributeREAL(45, 0F),
                new CIPAttributeREAL(46, 0F),
                new CIPAttributeREAL(47, 0F),
                new CIPAttributeREAL(76, 0F),
                new CIPAttributeREAL(77, 0F),
                new CIPAttributeREAL(78, 0F),
                new CIPAttributeREAL(83, 0F),
                new CIPAttributeREAL(84, 0F),
                new CIPAttributeREAL(85, 0F),
                new CIPAttributeREAL(86, 0F),
                new CIPAttributeREAL(87, 0F),
                new CIPAttributeUINT(88, 1),
                new CIPAttributeUINT(89, 1),
                new CIPAttributeUSINT(90, 0),
                new CIPAttributeDWORD(94, 0)
            };

            // The argument order is revision, name, version, access bits, attributes, which
            // differs from the key's order of name, version, revision. ToArray hands over a new
            // array holding the 49 entries above.
            return new CoordinateSystemRepositoryRecord(SW_Rev, CSName, Version, csAccessBits, attributes.ToArray());
        }

        /// <summary>
        /// Produces the revision-10 coordinate-system record. Every literal below matches the
        /// revision-9 builder except SW_Rev, so the two records differ only in the revision they
        /// report.
        /// </summary>
        private static IRepositoryRecord Get_Solrenex_NJ40_250_CS_V1_10()
        {
            // Same name as the revision-9 record; the revision in the key is what keeps the two
            // apart in both dictionaries.
            string CSName = "Solrenex_NJ40_250_CS";
            // Version 1, which the revision-10 version-0 alias in the constructor resolves to.
            int Version = 1;
            // Matches the third argument of the revision-10 key. Changing it to 9 would make this
            // record report the same revision as the other builder while it is still stored under
            // the revision-10 key.
            int SW_Rev = 10;

            // Same three words as revision 9; 0xFF800102 again needs unchecked and lands as
            // -8388350.
            int[] cs_ovAttr = new int[3] { unchecked((int)0xFF800102), 0x0, 0x0 };
            // Same single nonzero word as revision 9, 0x1AFFF1, followed by two zeros.
            int[] cs_writeAttrClassCS = new int[3] { 0x1AFFF1, 0x0, 0x0 };
            // Empty, as for revision 9; the declared length 0 and the empty initializer must
            // agree.
            int[] cs_writeAttrInstCS = new int[0] { };
            // Empty, so the last two AccessBits arrays of both coordinate-system records hold
            // nothing.
            int[] cs_writeAttrClassMotionGroup = new int[0] { };

            // Identical access data to revision 9, in new arrays.
            AccessBits csAccessBits = new AccessBits(cs_ovAttr, cs_writeAttrClassCS, cs_writeAttrInstCS, cs_writeAttrClassMotionGroup);


            // Entry for entry the same list as revision 9, in the same order. Nonzero values to
            // check when editing: 40 is 860, 41 is 1225.5, 64 is 400, 66 is 550, 67 is -210, 71 is
            // 0.1 and 72 is 175. Attribute 7 holds the string "Coordination Units".
            List<ICIPAttribute> attributes = new List<ICIPAttribute>
            {
                new CIPAttributeUDINT(2, 4u),
                new CIPAttributeUDINT(16, 4u),
                new CIPAttributeUDINT(3, 6u),
                new CIPAttributeDINT(5, 1),
                new CIPAttributeUINTLENGTH_BYTEARRAY(6, new Byte[] { 0x01,0x01,0x01,0x01,0x01,0x01 }),
                new CIPAttributeSTRING(7, "Coordination Units"),
                new CIPAttributeUINTLENGTH_REALARRAY(8, new float[] { 1F,1F,1F,1F,1F,1F }),
                new CIPAttributeUINTLENGTH_DINTARRAY(9, new int[] { 1,1,1,1,1,1 }),
                new CIPAttributeREAL(32, 0F),
                new CIPAttributeREAL(33, 0F),
                new CIPAttributeREAL(34, 0F),
                new CIPAttributeREAL(35, 0F),
                new CIPAttributeREAL(36, 0F),
                new CIPAttributeDINT(10, 6),
                new CIPAttributeUINTLENGTH_REALARRAY(11, new float[] { 1F,1F,1F,1F,1F,1F }),
                new CIPAttributeUINTLENGTH_DINTARRAY(12, new int[] { 1,1,1,1,1,1 }),
                new CIPAttributeREAL(40,860F),
                new CIPAttributeREAL(41,1225.5F),
                new CIPAttributeREAL(42, 0F),
                new CIPAttributeREAL(43, 0F),
                new CIPAttributeREAL(44, 0F),
                new CIPAttributeREAL(64,400F),
                new CIPAttributeREAL(65, 0F),
                new CIPAttributeREAL(66,550F),
                new CIPAttributeREAL(67,-210F),
                new CIPAttributeREAL(68, 0F),
                new CIPAttributeREAL(69, 0F),
                new CIPAttributeDWORD(58,7u),
                new CIPAttributeREAL(38, 0F),
                new CIPAttributeREAL(39, 0F),
                new CIPAttributeDWORD(70,1),
                new CIPAttributeREAL(71,0.1F),
                new CIPAttributeREAL(72,175F),
                new CIPAttributeREAL(73, 0F),
                new CIPAttributeREAL(45, 0F),
                new CIPAttributeREAL(46, 0F),
                new CIPAttributeREAL(47, 0F),
                new CIPAttributeREAL(76, 0F),
                new CIPAttributeREAL(77, 0F),
                new CIPAttributeREAL(78, 0F),
                new CIPAttributeREAL(83, 0F),
                new CIPAttributeREAL(84, 0F),
                new CIPAttributeREAL(85, 0F),
                new CIPAttributeREAL(86, 0F),
                new CIPAttributeREAL(87, 0F),
                new CIPAttributeUINT(88, 1),
                new CIPAttributeUINT(89, 1),
                new CIPAttributeUSINT(90, 0),
                new CIPAttributeDWORD(94, 0)
            };

            // ToArray gives this record its own array of 49 entries, separate from revision 9's
            // even though the contents match.
            return new CoordinateSystemRepositoryRecord(SW_Rev, CSName, Version, csAccessBits, attributes.ToArray());
        }

    }
}
