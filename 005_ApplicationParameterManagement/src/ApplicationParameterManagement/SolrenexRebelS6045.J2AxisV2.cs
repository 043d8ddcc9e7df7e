/*
 * Builds one fixed repository record for an axis configuration out of constants and returns it as
 * an AxisRepositoryRecord. The single private static method sets a record name, a revision, a
 * motor name and a motor id, wraps four arrays of 32-bit flag masks in AccessBits, and fills a
 * list of typed CIP attributes, each pairing a numeric id with a literal value. Attributes are
 * appended to one List in source order and turned into an array only at the return, so the record
 * receives them in exactly the order written. Nothing is read from outside and no state is kept
 * between calls, so each call builds a new record with the same contents.
 */
using System;
using System.Collections.Generic;

namespace ApplicationParameterManagement
{
    public partial class SolrenexRebelS6045 : ARepositoryTable
    {
        /// <summary>
        /// Private and static, so only code inside the SolrenexRebelS6045 class, across its partial
        /// files, can call it, and no instance is needed. It takes no input; every value it returns
        /// is written out below.
        /// </summary>
        private static IRepositoryRecord Get_Solrenex_RebelS6_045_J2_V2_2198_D020_ERS3_13()
        {
            // These four locals become the record's identity at the return, where the constructor
            // takes them in a different order (motorId, motorName, name, revision) than they are
            // declared here.
            String name = "Solrenex_RebelS6_045_J2";

            // Handed through unchanged; nothing here derives it from the attribute values, so
            // editing attributes leaves the revision as it is.
            Int32 revision = 2;

            String motorName = "2198-D020-ERS3";

            Int32 motorId = 13;

            // Each element is an int and so carries 32 flag bits. This array and the next have
            // five elements, the last two have twenty, and AccessBits receives them positionally
            // in the order wrOnly, isNonVol, isSafety, isAlwaysWrite.
            int[] wrOnlyArray = { 0x1A1F, 0x2001600, 0x400, 0x1FFE0580, 0x39E };

            // The ~ operator flips every bit of a constant, which lets a mask with the top bit set
            // be written as an int: ~0x8000000 is 0xF7FFFFFF, that is -134217729, with only bit 27
            // clear. A plain hex literal at or above 0x80000000 has type uint and would not
            // compile in an int[] without a cast.
            int[] isNonVolArray = { ~0x8000000, 0x30FF9FBF, ~0x10000200, 0x6FFF, 0x00000000 };

            // Twenty masks. ~0x0 is -1 with all 32 bits set, and 0x00000000 has none set;
            // ~0x3FFFFFFD works out to 0xC0000002, so each ~ entry sets exactly the bits its
            // operand leaves clear. Only the first sixteen entries carry bits; the last four are
            // zero.
            int[] isSafetyArray = { ~0x3FFFFFFD, 0xFFC7F, ~0x4FDC07F, 0x1FFFC8FF, 0x4080280, ~0x219FFFFF, ~0x721DE018, 0x3F000F02, ~0xF83617, ~0x0, ~0x2000000, 0xE, ~0x1FF, ~0x0, ~0x0, 0x7, 0x00000000, 0x00000000, 0x00000000, 0x00000000 };

            // Also twenty masks; the first eleven carry bits and the trailing nine are zero.
            // ~0x840891 evaluates to 0xFF7BF76E, a negative int.
            int[] isAlwaysWriteArray = { 0x38070, ~0x840891, ~0x2C0FFF8C, 0x120980, 0xF800090, 0xA76F, 0x1F00, 0x3003E7FB, 0x144008, 0xFFF50, 0x1FC7FF, 0x00000000, 0x00000000, 0x00000000, 0x00000000, 0x00000000, 0x00000000, 0x00000000, 0x00000000, 0x00000000 };

            // All four arguments are int[], so passing two of them in swapped positions would
            // still compile; the argument order here is the only thing that keeps each array in
            // its slot.
            AccessBits accessBits = new AccessBits(wrOnlyArray,
                                isNonVolArray,
                                isSafetyArray,
                                isAlwaysWriteArray);

            // Declared without a value and later pointed at iCIPAttributeList; it ends up as the
            // same list object, not a copy, and only its ToArray result leaves the method.
            List<ICIPAttribute> attributeList;

            // Attributes are appended in the order written and that order carries into the
            // returned array. Ids are not sorted (200 comes before 197, 647 before 646, 77 is
            // last), so code reading the array cannot rely on ascending ids.
            List<ICIPAttribute> iCIPAttributeList = new List<ICIPAttribute>();

            // Each USINT value is cast to byte, so it must lie in 0 to 255; a constant outside
            // that range is rejected at compile time under the explicit cast instead of wrapping
            // silently.
            iCIPAttributeList.Add(new CIPAttributeUSINT(30, (byte)2));

            iCIPAttributeList.Add(new CIPAttributeUSINT(31, (byte)2));

            iCIPAttributeList.Add(new CIPAttributeUSINT(1313, (byte)0));

            iCIPAttributeList.Add(new CIPAttributeSTRING(251, "<none>"));

            iCIPAttributeList.Add(new CIPAttributeUSINT(1413, (byte)8));

            iCIPAttributeList.Add(new CIPAttributeUSINT(1315, (byte)1));

            iCIPAttributeList.Add(new CIPAttributeUSINT(45, (byte)0));

            iCIPAttributeList.Add(new CIPAttributeREAL(82, 1000.000000f));

            iCIPAttributeList.Add(new CIPAttributeSTRING(80, "Degrees"));

            iCIPAttributeList.Add(new CIPAttributeREAL(81, 0.250000f));

            iCIPAttributeList.Add(new CIPAttributeDINT(84, 1000000));

            iCIPAttributeList.Add(new CIPAttributeUSINT(85, (byte)0));

            iCIPAttributeList.Add(new CIPAttributeUSINT(86, (byte)1));

            iCIPAttributeList.Add(new CIPAttributeUSINT(87, (byte)0));

            // A zero DWORD still adds an entry for id 88; zero values in this list are written out
            // explicitly rather than left out.
            iCIPAttributeList.Add(new CIPAttributeDWORD(88, 0x00000000));

            iCIPAttributeList.Add(new CIPAttributeREAL(89, 0.000000f));

            iCIPAttributeList.Add(new CIPAttributeREAL(90, 0.000000f));

            iCIPAttributeList.Add(new CIPAttributeREAL(112, 0.000000f));

            iCIPAttributeList.Add(new CIPAttributeREAL(113, 0.000000f));

            iCIPAttributeList.Add(new CIPAttributeREAL(114, 612.000000f));

            iCIPAttributeList.Add(new CIPAttributeREAL(115, 2000.000000f));

            iCIPAttributeList.Add(new CIPAttributeREAL(116, 2000.000000f));

            iCIPAttributeList.Add(new CIPAttributeUSINT(117, (byte)0));

            iCIPAttributeList.Add(new CIPAttributeDWORD(21, 0x00000001));

            iCIPAttributeList.Add(new CIPAttributeREAL(22, 0.100000f));

            iCIPAttributeList.Add(new CIPAttributeREAL(215, 100.000000f));

            iCIPAttributeList.Add(new CIPAttributeREAL(216, 100.000000f));

            iCIPAttributeList.Add(new CIPAttributeREAL(227, 12.104070f));

            iCIPAttributeList.Add(new CIPAttributeREAL(228, 0.072000f));

            iCIPAttributeList.Add(new CIPAttributeREAL(231, 0.000000f));

            iCIPAttributeList.Add(new CIPAttributeREAL(232, 0.000000f));

            iCIPAttributeList.Add(new CIPAttributeREAL(421, 0.000000f));

            iCIPAttributeList.Add(new CIPAttributeREAL(423, 0.000000f));

            // Ids 193 to 196 and 200 are followed by 197 and 198, so insertion order, not id
            // order, decides where each lands in the array.
            iCIPAttributeList.Add(new CIPAttributeREAL(193, 5.000000f));

            iCIPAttributeList.Add(new CIPAttributeREAL(194, 50.000000f));

            iCIPAttributeList.Add(new CIPAttributeREAL(195, 100.000000f));

            iCIPAttributeList.Add(new CIPAttributeREAL(196, 1.000000f));

            iCIPAttributeList.Add(new CIPAttributeREAL(200, 0.0005253502f));

            // 18.934385 also appears at ids 441 and 169, and the 75.737540 at id 198 is four times
            // it (18.934385 × 4 = 75.73754) and recurs at 461. These are separate literals, so
            // editing one leaves the copies unchanged.
            iCIPAttributeList.Add(new CIPAttributeREAL(197, 18.934385f));

            iCIPAttributeList.Add(new CIPAttributeREAL(198, 75.737540f));

            iCIPAttributeList.Add(new CIPAttributeREAL(321, 0.000000f));

            // Ids 325 and 326 hold +864 and -864 as a mirrored pair, as do 332 and 333 at
            // ±183.0038 and 93 and 94 at ±150 further down; nothing here keeps each pair's
            // magnitudes equal if one side is edited.
            iCIPAttributeList.Add(new CIPAttributeREAL(325, 864.000000f));

            iCIPAttributeList.Add(new CIPAttributeREAL(326, -864.000000f));

            iCIPAttributeList.Add(new CIPAttributeREAL(327, 648.000000f));

            iCIPAttributeList.Add(new CIPAttributeREAL(329, 7.200000f));

            iCIPAttributeList.Add(new CIPAttributeREAL(332, 183.003800f));

            iCIPAttributeList.Add(new CIPAttributeREAL(333, -183.003800f));

            iCIPAttributeList.Add(new CIPAttributeREAL(334, 164.703410f));

            // 183.003800 repeats the value at 332 and appears again at 553.
            iCIPAttributeList.Add(new CIPAttributeREAL(337, 183.003800f));

            iCIPAttributeList.Add(new CIPAttributeREAL(338, 1.000000f));

            iCIPAttributeList.Add(new CIPAttributeREAL(352, 0.000000f));

            iCIPAttributeList.Add(new CIPAttributeWORD(356, 2));

            // Ids 118 and 119 share 254901.953. The f suffix rounds a literal to the nearest
            // single-precision value, so digits beyond about seven significant figures are not
            // stored exactly.
            iCIPAttributeList.Add(new CIPAttributeREAL(118, 254901.953f));

            iCIPAttributeList.Add(new CIPAttributeREAL(119, 254901.953f));

            iCIPAttributeList.Add(new CIPAttributeDWORD(120, 7));

            iCIPAttributeList.Add(new CIPAttributeREAL(44, 1f));

            // Ids 485 and 486 share the same value, again as two independent literals.
            iCIPAttributeList.Add(new CIPAttributeREAL(485, 91002.312f));

            iCIPAttributeList.Add(new CIPAttributeREAL(486, 91002.312f));

            iCIPAttributeList.Add(new CIPAttributeREAL(442, 1.9f));

            iCIPAttributeList.Add(new CIPAttributeREAL(445, 0f));

            iCIPAttributeList.Add(new CIPAttributeBYTE(446, 1));

            iCIPAttributeList.Add(new CIPAttributeREAL(465, 1911.232300f));

            iCIPAttributeList.Add(new CIPAttributeREAL(466, 0.010000f));

            iCIPAttributeList.Add(new CIPAttributeBYTE(467, 0));

            iCIPAttributeList.Add(new CIPAttributeREAL(471, 7.200000f));

            iCIPAttributeList.Add(new CIPAttributeREAL(496, 0.028958106f));

            iCIPAttributeList.Add(new CIPAttributeREAL(502, 1514.750700f));

            iCIPAttributeList.Add(new CIPAttributeREAL(503, 0.000000f));

            iCIPAttributeList.Add(new CIPAttributeREAL(506, 1000000.000000f));

            iCIPAttributeList.Add(new CIPAttributeREAL(508, 200.000000f));

            iCIPAttributeList.Add(new CIPAttributeREAL(509, 0.000000f));

            iCIPAttributeList.Add(new CIPAttributeREAL(510, 10.000000f));

            iCIPAttributeList.Add(new CIPAttributeREAL(511, 0.000000f));

            iCIPAttributeList.Add(new CIPAttributeREAL(525, 0.000000f));

            iCIPAttributeList.Add(new CIPAttributeREAL(527, 0.000000f));

            iCIPAttributeList.Add(new CIPAttributeREAL(554, 1000.000000f));

            iCIPAttributeList.Add(new CIPAttributeUSINT(610, (byte)1));

            iCIPAttributeList.Add(new CIPAttributeUSINT(614, (byte)0));

            iCIPAttributeList.Add(new CIPAttributeREAL(615, 0.000000f));

            iCIPAttributeList.Add(new CIPAttributeREAL(616, 0.000000f));

            iCIPAttributeList.Add(new CIPAttributeREAL(628, 0.000000f));

            iCIPAttributeList.Add(new CIPAttributeREAL(636, 0.000000f));

            iCIPAttributeList.Add(new CIPAttributeUSINT(647, (byte)0));

            iCIPAttributeList.Add(new CIPAttributeUSINT(646, 0));

            // The byte array literal is positional and fixed at the length written; inserting or
            // deleting an element moves every later element to a new index instead of raising an
            // error.
            iCIPAttributeList.Add(new CIPAttributeUINTLENGTH_BYTEARRAY(672, new byte[] { 0xFF, 0xFF, 0x04, 0x04, 0x02, 0x04, 0xFF, 0x04, 0x02, 0x02, 0x04, 0x04, 0xFF, 0x04, 0x02, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0x02, 0xFF, 0xFF, 0xFF, 0xFF, 0x04, 0xFF, 0xFF, 0xFF, 0xFF, 0x02, 0x04, 0x02, 0x04, 0xFF, 0x02, 0x04, 0xFF, 0x02, 0x04, 0xFF, 0x04, 0x02, 0x04, 0x02, 0x04, 0xFF, 0x02, 0x02, 0x02, 0xFF, 0xFF, 0x02, 0x01, 0x02, 0x02, 0xFF, 0xFF, 0xFF, 0x02, 0xFF, 0xFF }));
            
            // A second positional byte table; the same rule applies, each element keeps meaning
            // only at its current index.
            iCIPAttributeList.Add(new CIPAttributeUINTLENGTH_BYTEARRAY(908, new byte[] { 0xFF, 0x04, 0x02, 0xFF, 0xFF, 0x04, 0x01, 0x04, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0x04, 0xFF, 0x04, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF }));
            
            iCIPAttributeList.Add(new CIPAttributeREAL(695, 120.000000f));

            iCIPAttributeList.Add(new CIPAttributeREAL(697, 110.000000f));

            iCIPAttributeList.Add(new CIPAttributeREAL(699, 110.000000f));

            iCIPAttributeList.Add(new CIPAttributeREAL(781, 0.000000f));

            iCIPAttributeList.Add(new CIPAttributeREAL(782, 0.000000f));

            iCIPAttributeList.Add(new CIPAttributeREAL(790, 0.000000f));

            iCIPAttributeList.Add(new CIPAttributeREAL(825, 0.000000f));

            iCIPAttributeList.Add(new CIPAttributeREAL(827, 0.000000f));

            iCIPAttributeList.Add(new CIPAttributeREAL(828, 1.000000f));

            iCIPAttributeList.Add(new CIPAttributeREAL(562, 100.000000f));

            iCIPAttributeList.Add(new CIPAttributeUDINT(1314, 5613));

            iCIPAttributeList.Add(new CIPAttributeUSINT(1316, (byte)0));

            iCIPAttributeList.Add(new CIPAttributeUSINT(1317, (byte)0));

            iCIPAttributeList.Add(new CIPAttributeREAL(1318, 230.000000f));

            iCIPAttributeList.Add(new CIPAttributeREAL(1319, 2.630000f));

            iCIPAttributeList.Add(new CIPAttributeREAL(1320, 4.813000f));

            iCIPAttributeList.Add(new CIPAttributeREAL(1321, 0.20106193f));

            iCIPAttributeList.Add(new CIPAttributeREAL(1322, 100.000000f));

            iCIPAttributeList.Add(new CIPAttributeUSINT(1323, (byte)0));

            iCIPAttributeList.Add(new CIPAttributeREAL(1324, 0.000000f));

            iCIPAttributeList.Add(new CIPAttributeREAL(1325, 1150.000000f));

            iCIPAttributeList.Add(new CIPAttributeREAL(1326, 1.000000f));

            iCIPAttributeList.Add(new CIPAttributeREAL(1327, 2.060000f));

            iCIPAttributeList.Add(new CIPAttributeREAL(1328, 0.006000f));

            iCIPAttributeList.Add(new CIPAttributeUINT(1329, 10));

            // The same 0.000028 is repeated at id 206; the two are not linked.
            iCIPAttributeList.Add(new CIPAttributeREAL(1330, 0.000028f));

            iCIPAttributeList.Add(new CIPAttributeREAL(1331, 6000.000000f));

            iCIPAttributeList.Add(new CIPAttributeREAL(1332, 6000.000000f));

            iCIPAttributeList.Add(new CIPAttributeREAL(1339, 0.640000f));

            iCIPAttributeList.Add(new CIPAttributeREAL(1340, 0.231000f));

            iCIPAttributeList.Add(new CIPAttributeREAL(1341, 13.960329f));

            iCIPAttributeList.Add(new CIPAttributeUSINT(1411, (byte)0));

            iCIPAttributeList.Add(new CIPAttributeUSINT(1414, (byte)0));

            iCIPAttributeList.Add(new CIPAttributeUSINT(1415, (byte)1));

            iCIPAttributeList.Add(new CIPAttributeUDINT(1416, 524288));

            iCIPAttributeList.Add(new CIPAttributeUDINT(1417, 1));

            iCIPAttributeList.Add(new CIPAttributeUDINT(1418, 65535));

            iCIPAttributeList.Add(new CIPAttributeREAL(1434, 8148.732910f));

            iCIPAttributeList.Add(new CIPAttributeREAL(1435, 0.000000f));

            // Eight REAL elements, all 100. Adding or dropping one just changes the array length,
            // since nothing in this method checks it against a fixed size.
            iCIPAttributeList.Add(new CIPAttributeUINTLENGTH_REALARRAY(2310, new float[] { 100.000000f, 100.000000f, 100.000000f, 100.000000f, 100.000000f, 100.000000f, 100.000000f, 100.000000f }));

            iCIPAttributeList.Add(new CIPAttributeUINT(2403, 1));

            iCIPAttributeList.Add(new CIPAttributeUINT(2404, 1));

            // UINT arrays take UInt16 elements, so each entry must fit 0 to 65535. Id 46 lists
            // seven values and id 47 lists one.
            iCIPAttributeList.Add(new CIPAttributeUINTLENGTH_UINTARRAY(46, new UInt16[] { 520, 259, 131, 1402, 493, 494, 135 }));

            iCIPAttributeList.Add(new CIPAttributeUINTLENGTH_UINTARRAY(47, new UInt16[] { 491 }));

            iCIPAttributeList.Add(new CIPAttributeUSINT(70, (byte)0));

            iCIPAttributeList.Add(new CIPAttributeUSINT(1370, (byte)2));

            iCIPAttributeList.Add(new CIPAttributeUSINT(1373, (byte)0));

            iCIPAttributeList.Add(new CIPAttributeUSINT(71, (byte)0));

            // 360 is an int, but dividing by 1000.0f makes the expression float arithmetic: 0.36f
            // times 1000.0f gives 360 within single-precision rounding. Writing 1000 without the
            // suffix would turn 360 / 1000 into integer division, which gives 0 and would store 0.
            iCIPAttributeList.Add(new CIPAttributeREAL(72, 360 / 1000.0f * 1000.0f));

            iCIPAttributeList.Add(new CIPAttributeREAL(73, 1.000000f));

            iCIPAttributeList.Add(new CIPAttributeREAL(74, 1.000000f));

            iCIPAttributeList.Add(new CIPAttributeREAL(75, 1.000000f));

            iCIPAttributeList.Add(new CIPAttributeREAL(76, 1000.000000f));

            // 360000 equals the 360 at id 72 times the 1000 at id 76, but it is a separate
            // literal, so changing either REAL leaves this value as it is.
            iCIPAttributeList.Add(new CIPAttributeDINT(78, 360000));

            iCIPAttributeList.Add(new CIPAttributeUSINT(79, (byte)0));

            iCIPAttributeList.Add(new CIPAttributeREAL(170, 0.000000f));

            iCIPAttributeList.Add(new CIPAttributeREAL(171, 0.000000f));

            iCIPAttributeList.Add(new CIPAttributeREAL(187, 0.000000f));

            iCIPAttributeList.Add(new CIPAttributeREAL(188, 0.000000f));

            iCIPAttributeList.Add(new CIPAttributeREAL(206, 0.000028f));

            iCIPAttributeList.Add(new CIPAttributeUSINT(190, (byte)0));

            iCIPAttributeList.Add(new CIPAttributeUSINT(191, (byte)2));

            iCIPAttributeList.Add(new CIPAttributeUSINT(201, (byte)0));

            iCIPAttributeList.Add(new CIPAttributeUSINT(202, (byte)1));

            iCIPAttributeList.Add(new CIPAttributeUSINT(250, (byte)2));

            iCIPAttributeList.Add(new CIPAttributeREAL(498, 0.000000f));

            iCIPAttributeList.Add(new CIPAttributeREAL(499, 0.000000f));

            iCIPAttributeList.Add(new CIPAttributeREAL(500, 0.000000f));

            iCIPAttributeList.Add(new CIPAttributeREAL(441, 18.934385f));

            iCIPAttributeList.Add(new CIPAttributeREAL(461, 75.737540f));

            iCIPAttributeList.Add(new CIPAttributeREAL(462, 0.000000f));

            iCIPAttributeList.Add(new CIPAttributeUDINT(706, 1));

            iCIPAttributeList.Add(new CIPAttributeREAL(707, 100.000000f));

            iCIPAttributeList.Add(new CIPAttributeUDINT(708, 4));

            // Another positional byte table; as with ids 672 and 908, every element's index is
            // fixed by its place in the literal.
            iCIPAttributeList.Add(new CIPAttributeUINTLENGTH_BYTEARRAY(29, new byte[] { 0xFF, 0x02, 0x02, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF }));

            iCIPAttributeList.Add(new CIPAttributeUSINT(92, (byte)0));

            iCIPAttributeList.Add(new CIPAttributeREAL(205, 0.000000f));

            iCIPAttributeList.Add(new CIPAttributeREAL(186, 0.000000f));

            // Ids 93 and 94 form the ±150 pair noted earlier.
            iCIPAttributeList.Add(new CIPAttributeREAL(93, 150.000000f));

            iCIPAttributeList.Add(new CIPAttributeREAL(94, -150.000000f));

            iCIPAttributeList.Add(new CIPAttributeWORD(189, 323));

            iCIPAttributeList.Add(new CIPAttributeREAL(561, 168.000000f));

            // Third copy of 18.934385, after ids 197 and 441.
            iCIPAttributeList.Add(new CIPAttributeREAL(169, 18.934385f));

            iCIPAttributeList.Add(new CIPAttributeREAL(469, 0.000000f));

            iCIPAttributeList.Add(new CIPAttributeDINT(1371, 50));

            iCIPAttributeList.Add(new CIPAttributeDINT(1372, 1));

            iCIPAttributeList.Add(new CIPAttributeREAL(1374, 1.000000f));

            iCIPAttributeList.Add(new CIPAttributeUSINT(1375, (byte)0));

            iCIPAttributeList.Add(new CIPAttributeREAL(1376, 1.000000f));

            iCIPAttributeList.Add(new CIPAttributeUSINT(1377, (byte)0));

            iCIPAttributeList.Add(new CIPAttributeREAL(252, 3453.264404f));

            iCIPAttributeList.Add(new CIPAttributeREAL(253, 0.000505819f));

            iCIPAttributeList.Add(new CIPAttributeREAL(254, 20.000000f));

            iCIPAttributeList.Add(new CIPAttributeREAL(109, 1.000000f));

            iCIPAttributeList.Add(new CIPAttributeUSINT(111, (byte)1));

            iCIPAttributeList.Add(new CIPAttributeUSINT(203, (byte)0));

            iCIPAttributeList.Add(new CIPAttributeREAL(204, 1.000000f));

            // Same 183.003800 as at ids 332 and 337.
            iCIPAttributeList.Add(new CIPAttributeREAL(553, 183.003800f));

            iCIPAttributeList.Add(new CIPAttributeUSINT(563, (byte)0));

            iCIPAttributeList.Add(new CIPAttributeUSINT(805, (byte)2));

            // 302.950165 is four times the 75.737540 at id 198 (75.73754 × 4 = 302.95016) and is
            // repeated at id 838; id 847 holds half of it, 151.475082. Each is its own literal.
            iCIPAttributeList.Add(new CIPAttributeREAL(806, 302.950165f));

            iCIPAttributeList.Add(new CIPAttributeREAL(807, 0.000000f));

            iCIPAttributeList.Add(new CIPAttributeREAL(809, 0.500000f));

            iCIPAttributeList.Add(new CIPAttributeDWORD(108, 2));

            iCIPAttributeList.Add(new CIPAttributeUSINT(590, (byte)0));

            iCIPAttributeList.Add(new CIPAttributeREAL(591, 0.000000f));

            iCIPAttributeList.Add(new CIPAttributeREAL(592, 0.000000f));

            iCIPAttributeList.Add(new CIPAttributeREAL(594, 0.000000f));

            iCIPAttributeList.Add(new CIPAttributeREAL(608, 1.000000f));

            iCIPAttributeList.Add(new CIPAttributeREAL(609, 0.000000f));

            iCIPAttributeList.Add(new CIPAttributeUSINT(836, (byte)0));

            iCIPAttributeList.Add(new CIPAttributeREAL(837, 4000.000000f));

            iCIPAttributeList.Add(new CIPAttributeREAL(838, 302.950165f));

            iCIPAttributeList.Add(new CIPAttributeREAL(839, 5.000000f));

            iCIPAttributeList.Add(new CIPAttributeREAL(617, 0.000000f));

            iCIPAttributeList.Add(new CIPAttributeUSINT(765, (byte)1));

            iCIPAttributeList.Add(new CIPAttributeREAL(255, 397.000000f));

            iCIPAttributeList.Add(new CIPAttributeUSINT(618, (byte)1));

            iCIPAttributeList.Add(new CIPAttributeUSINT(759, (byte)0));

            iCIPAttributeList.Add(new CIPAttributeUSINT(766, (byte)0));

            iCIPAttributeList.Add(new CIPAttributeUSINT(767, (byte)0));

            iCIPAttributeList.Add(new CIPAttributeUSINT(589, (byte)0));

            iCIPAttributeList.Add(new CIPAttributeREAL(1074, 1.000000f));

            iCIPAttributeList.Add(new CIPAttributeREAL(1075, 1000.000000f));

            iCIPAttributeList.Add(new CIPAttributeREAL(1076, 230.000000f));

            iCIPAttributeList.Add(new CIPAttributeREAL(1077, 600.000000f));

            iCIPAttributeList.Add(new CIPAttributeUSINT(1008, (byte)0));

            iCIPAttributeList.Add(new CIPAttributeREAL(768, 0.000000f));

            // The 0.707, 0 and 1 values recur in runs across ids 768 to 775 and 852 to 868; each
            // id is listed on its own line, so a change to one run must be made id by id.
            iCIPAttributeList.Add(new CIPAttributeREAL(769, 0.707000f));

            iCIPAttributeList.Add(new CIPAttributeREAL(770, 0.000000f));

            iCIPAttributeList.Add(new CIPAttributeREAL(771, 1.000000f));

            iCIPAttributeList.Add(new CIPAttributeREAL(772, 0.000000f));

            iCIPAttributeList.Add(new CIPAttributeREAL(773, 0.707000f));

            iCIPAttributeList.Add(new CIPAttributeREAL(774, 0.000000f));

            iCIPAttributeList.Add(new CIPAttributeREAL(775, 1.000000f));

            iCIPAttributeList.Add(new CIPAttributeREAL(512, 0.000000f));

            iCIPAttributeList.Add(new CIPAttributeREAL(513, 0.000000f));

            iCIPAttributeList.Add(new CIPAttributeREAL(514, 0.000000f));

            iCIPAttributeList.Add(new CIPAttributeREAL(852, 0.707000f));

            iCIPAttributeList.Add(new CIPAttributeREAL(853, 0.000000f));

            iCIPAttributeList.Add(new CIPAttributeREAL(854, 1.000000f));

            iCIPAttributeList.Add(new CIPAttributeREAL(855, 0.707000f));

            iCIPAttributeList.Add(new CIPAttributeREAL(856, 0.000000f));

            iCIPAttributeList.Add(new CIPAttributeREAL(857, 1.000000f));

            iCIPAttributeList.Add(new CIPAttributeREAL(858, 0.707000f));

            iCIPAttributeList.Add(new CIPAttributeREAL(859, 0.000000f));

            iCIPAttributeList.Add(new CIPAttributeREAL(860, 1.000000f));

            iCIPAttributeList.Add(new CIPAttributeREAL(861, 0.707000f));

            iCIPAttributeList.Add(new CIPAttributeREAL(862, 0.000000f));

            iCIPAttributeList.Add(new CIPAttributeREAL(863, 1.000000f));

            iCIPAttributeList.Add(new CIPAttributeUSINT(845, (byte)4));

            iCIPAttributeList.Add(new CIPAttributeREAL(846, 0.100000f));

            // Three zero REALs in a row with ids 512 to 514; they still occupy entries in the
            // array.
            iCIPAttributeList.Add(new CIPAttributeREAL(847, 151.475082f));

            iCIPAttributeList.Add(new CIPAttributeREAL(848, 0.707000f));

            iCIPAttributeList.Add(new CIPAttributeREAL(849, 0.707000f));

            iCIPAttributeList.Add(new CIPAttributeREAL(1018, 0.000000f));

            iCIPAttributeList.Add(new CIPAttributeREAL(819, 144.000000f));

            iCIPAttributeList.Add(new CIPAttributeREAL(820, 100.000000f));

            iCIPAttributeList.Add(new CIPAttributeREAL(821, 1.000000f));

            iCIPAttributeList.Add(new CIPAttributeREAL(822, 0.000000f));

            iCIPAttributeList.Add(new CIPAttributeREAL(823, 0.000000f));

            iCIPAttributeList.Add(new CIPAttributeREAL(865, 0.000000f));

            iCIPAttributeList.Add(new CIPAttributeREAL(866, 0.707000f));

            iCIPAttributeList.Add(new CIPAttributeREAL(867, 0.000000f));

            iCIPAttributeList.Add(new CIPAttributeREAL(868, 1.000000f));

            // Last attribute added; anything appended after this line and before the ToArray call
            // below would still be included in the record.
            iCIPAttributeList.Add(new CIPAttributeUSINT(77, (byte)1));

            // Only copies the reference, so both names refer to the same list object.
            attributeList = iCIPAttributeList;

            // The constructor receives motorId, motorName, name, revision in that order. name and
            // motorName are both String, so swapping them would compile and go unnoticed. ToArray
            // puts the list's elements, in insertion order, into a new array, so the record gets
            // the attributes in exactly the order they were added.
            return new AxisRepositoryRecord(motorId,
                        motorName,
                        name,
                       revision,
                       accessBits,
                       attributeList.ToArray());
        }
    }
}
