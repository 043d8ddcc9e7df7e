/*
 * Builds one fixed parameter record that pairs a motor identity with a drive identity for an axis.
 * A single private static method turns four integer arrays into an AccessBits value. It then fills
 * a list with typed CIP attributes, each an ID plus a constant value, and returns both inside an
 * AxisRepositoryRecord along with the two names and version numbers. Nothing is read from outside
 * and no state is shared, so each call builds a fresh record from the same literals. The class is
 * partial and derives from ARepositoryTable, so other declarations of it can add members alongside
 * this one.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ApplicationParameterManagement
{
    public partial class SolrenexRacer7140 : ARepositoryTable
    {
        /// <summary>
        /// Takes no input and has no branches, so the result depends only on the literals below.
        /// Being private and static, it can be called only from inside the class and needs no
        /// instance. Its name repeats the motor name, motor version, drive name and drive version,
        /// with the drive name's hyphens turned into underscores, so a change to those values
        /// leaves the name out of step unless both are edited.
        /// </summary>
        private static IRepositoryRecord Get_Solrenex_Racer7_140_J1_V1_2198_D020_ERS3_13()
        {
            // Motor name and version go to the record constructor together with the drive pair
            // below.
            string motorName = "Solrenex_Racer7_140_J1";
            int motorVersion = 1;
            // The drive name keeps its hyphens, unlike the method name that echoes it.
            string driveName = "2198-D020-ERS3";
            int driveVersion = 13;
            // First of four Int32 arrays handed to AccessBits in declaration order. This one and
            // eor hold five entries each, while notAndNot and notOr hold twenty each, so the
            // arrays are not all the same length.
            Int32[] and = new Int32[]
              {
        6687,
        33560064,
        1024,
        536741248,
        926,
              };

            // The arrays are signed Int32, so entries with the top bit set are written as negative
            // literals; -1 has every bit set and 0 has none.
            Int32[] eor = new Int32[]
              {
        -134217729,
        822058943,
        -268435969,
        28671,
        0,
    };
            // Twenty entries, including the trailing zeros and the -1 values, since the array
            // literal fixes both length and contents.
            Int32[] notAndNot = new Int32[] 
              {
        -1073741822,
        1047679,
        -83738752,
        536856831,
        67633792,
        -564133888,
        -1914560537,
        1056968450,
        -16266776,
        -1,
        -33554433,
        14,
        -512,
        -1,
        -1,
        7,
        0,
        0,
        0,
        0,
    };
            // Also twenty entries, the last nine being zero. Arrays are reference types, so
            // AccessBits receives these array objects themselves, and any change to an array's
            // length changes what it is given.
            Int32[] notOr = new Int32[] 
              {
        229488,
        -8652946,
        -739245965,
        1182080,
        260046992,
        42863,
        7936,
        805562363,
        1327112,
        1048400,
        2082815,
        0,
        0,
        0,
        0,
        0,
        0,
        0,
        0,
        0,
    };

            // Argument order is and, eor, notAndNot, notOr. All four parameters take the same
            // array type, so swapping two would still compile and would only change which data
            // lands in which slot.
            AccessBits motorBits = new AccessBits(and, eor, notAndNot, notOr);

            // Declared outside the braces so it outlives the block; the inner list l_1 is scoped
            // to the block and only its reference escapes through this variable.
            List<ICIPAttribute> cipAttributes;
            {
              // Entries are appended in the order written, and List<T> keeps that order, so the
              // final array lists attributes in this sequence rather than sorted by ID; for
              // example 1313 comes before 251. Add does no duplicate check, so two entries with
              // the same ID would both be kept.
              List<ICIPAttribute> l_1 = new List<ICIPAttribute>();
              // Each entry is a concrete attribute class chosen by data type (USINT, DINT, REAL,
              // STRING and others), built from an ID and a value; the cast matches the list's
              // ICIPAttribute element type. A constant literal that does not fit the constructor's
              // parameter type fails to compile.
              l_1.Add((ICIPAttribute)new CIPAttributeUSINT(30, 2));
              l_1.Add((ICIPAttribute)new CIPAttributeUSINT(31, 2));
              l_1.Add((ICIPAttribute)new CIPAttributeUSINT(1313, 0));
              l_1.Add((ICIPAttribute)new CIPAttributeSTRING(251, "<none>"));
              l_1.Add((ICIPAttribute)new CIPAttributeUSINT(1413, 8));
              l_1.Add((ICIPAttribute)new CIPAttributeUSINT(1315, 1));
              l_1.Add((ICIPAttribute)new CIPAttributeUSINT(45, 0));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(82, 1000f));
              // A text value sits between numeric entries; kinds mix freely in one list because
              // every entry is stored as ICIPAttribute.
              l_1.Add((ICIPAttribute)new CIPAttributeSTRING(80, "Degrees"));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(81, 0.25f));
              l_1.Add((ICIPAttribute)new CIPAttributeDINT(84, 1000000));
              l_1.Add((ICIPAttribute)new CIPAttributeUSINT(85, 0));
              l_1.Add((ICIPAttribute)new CIPAttributeUSINT(86, 1));
              l_1.Add((ICIPAttribute)new CIPAttributeUSINT(87, 0));
              // DWORD and UDINT values carry the U suffix, which makes each literal an unsigned
              // uint.
              l_1.Add((ICIPAttribute)new CIPAttributeDWORD(88, 0U));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(89, 0.0f));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(90, 0.0f));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(112, 0.0f));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(113, 0.0f));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(114, 324.51923f));
              // Attributes 115 and 116 hold the same value, as do 118 and 119, and 485 and 486
              // further down. No entry refers to another, so editing one leaves its partner
              // unchanged.
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(115, 4200.5117f));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(116, 4200.5117f));
              l_1.Add((ICIPAttribute)new CIPAttributeUSINT(117, 0));
              l_1.Add((ICIPAttribute)new CIPAttributeDWORD(21, 1U));
              // The compiler folds 1f / 10f into the float nearest 0.1, which is not exactly 0.1;
              // the stored value equals writing 0.1f directly.
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(22, 1f / 10f));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(215, 100f));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(216, 100f));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(227, 6.370582f));
              // Literals carry the f suffix and about seven significant digits, the precision a
              // float keeps; any extra digits would be rounded away.
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(228, 4.2420816E-2f));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(231, 0.0f));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(232, 0.0f));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(421, 0.0f));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(423, 0.0f));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(193, 0.0f));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(194, 0.0f));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(195, 100f));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(196, 1f));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(200, 5.2144396E-04f));
              // 19.076227f appears again for attributes 441 and 169, 76.30491f again for 461, and
              // 3.8178732f for both 329 and 471. Each occurrence is a separate literal.
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(197, 19.076227f));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(198, 76.30491f));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(321, 0.0f));
              // 325 and 326 are exact negatives of each other, like 332 and 333 and, further down,
              // 93 and 94.
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(325, 636.31226f));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(326, -636.31226f));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(327, 343.60858f));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(329, 3.8178732f));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(332, 100f));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(333, -100f));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(334, 90f));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(337, 100f));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(338, 1f));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(352, 0.0f));
              l_1.Add((ICIPAttribute)new CIPAttributeWORD(356, 2));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(118, 54370.582f));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(119, 54370.582f));
              l_1.Add((ICIPAttribute)new CIPAttributeDWORD(120, 7U));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(44, 1f));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(485, 12001.462f));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(486, 12001.462f));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(442, 0.0f));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(445, 0.0f));
              l_1.Add((ICIPAttribute)new CIPAttributeBYTE(446, 0));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(465, 25.03236f));
              // Folded at compile time to the float nearest 0.01.
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(466, 1f / 100f));
              l_1.Add((ICIPAttribute)new CIPAttributeBYTE(467, 0));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(471, 3.8178732f));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(496, 7.069275E-02f));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(502, 1500f));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(503, 0.0f));
              // 500f * 2000f folds to 1000000f, which float holds exactly because it is below 2^24
              // (16,777,216).
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(506, 500f * 2000f));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(508, 200f));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(509, 0.0f));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(510, 10f));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(511, 0.0f));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(525, 0.0f));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(527, 0.0f));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(554, 1000f));
              l_1.Add((ICIPAttribute)new CIPAttributeUSINT(610, 1));
              l_1.Add((ICIPAttribute)new CIPAttributeUSINT(614, 0));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(615, 0.0f));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(616, 0.0f));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(628, 0.0f));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(636, 0.0f));
              l_1.Add((ICIPAttribute)new CIPAttributeUSINT(647, 0));
              l_1.Add((ICIPAttribute)new CIPAttributeUSINT(646, 0));
              // Byte arrays are stored with their entries exactly as listed; the array literal
              // sets the length, so adding or removing an element changes the value this attribute
              // holds.
              l_1.Add((ICIPAttribute)new CIPAttributeUINTLENGTH_BYTEARRAY(672, new Byte[] { 255, 255, 4, 4, 2, 4, 255, 4, 2, 2, 4, 4, 255, 4, 2, 255, 255, 255, 255, 255, 255, 255, 2, 255, 255, 255, 255, 4, 255, 255, 255, 255, 2, 4, 2, 4, 255, 2, 4, 255, 2, 4, 255, 4, 2, 4, 2, 4, 255, 2, 2, 2, 255, 255, 2, 1, 2, 2, 255, 255, 255, 2, 255, 255 }));
              l_1.Add((ICIPAttribute)new CIPAttributeUINTLENGTH_BYTEARRAY(908, new Byte[] { 255, 4, 2, 255, 255, 4, 1, 4, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 4, 255, 4, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255 }));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(695, 120f));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(697, 110f));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(699, 110f));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(781, 0.0f));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(782, 0.0f));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(790, 0.0f));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(825, 0.0f));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(827, 0.0f));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(828, 1f));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(562, 100f));
              l_1.Add((ICIPAttribute)new CIPAttributeUDINT(1314, 5761U));
              l_1.Add((ICIPAttribute)new CIPAttributeUSINT(1316, 0));
              l_1.Add((ICIPAttribute)new CIPAttributeUSINT(1317, 0));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(1318, 400f));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(1319, 6.9f));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(1320, 6.9f));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(1321, 2.8274333f));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(1322, 100f));
              l_1.Add((ICIPAttribute)new CIPAttributeUSINT(1323, 0));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(1324, 150f));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(1325, 70f));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(1326, 1f));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(1327, 1.48f));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(1328, 1.32E-2f));
              l_1.Add((ICIPAttribute)new CIPAttributeUINT(1329, 8));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(1330, 1.01E-3f));
              // 3.0 * 1800.0 is computed in double as 5400.0 and then cast, giving exactly 5400f;
              // the next entry repeats the same expression.
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(1331, (float)(3.0 * 1800.0)));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(1332, (float)(3.0 * 1800.0)));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(1339, 9f));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(1340, 1.301f));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(1341, 78.600464f));
              l_1.Add((ICIPAttribute)new CIPAttributeUSINT(1411, 0));
              l_1.Add((ICIPAttribute)new CIPAttributeUSINT(1414, 0));
              l_1.Add((ICIPAttribute)new CIPAttributeUSINT(1415, 1));
              l_1.Add((ICIPAttribute)new CIPAttributeUDINT(1416, 524288U));
              l_1.Add((ICIPAttribute)new CIPAttributeUDINT(1417, 1U));
              l_1.Add((ICIPAttribute)new CIPAttributeUDINT(1418, 1U));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(1434, 10185.915f));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(1435, 0.0f));
              // A float array of eight entries, each 100f; as with the byte arrays, its length
              // comes from the literal.
              l_1.Add((ICIPAttribute)new CIPAttributeUINTLENGTH_REALARRAY(2310, new float[] { 100f, 100f, 100f, 100f, 100f, 100f, 100f, 100f }));
              l_1.Add((ICIPAttribute)new CIPAttributeUINT(2403, 1));
              l_1.Add((ICIPAttribute)new CIPAttributeUINT(2404, 1));
              // A UInt16 array of seven entries. The next entry holds a one-element array of the
              // same kind, so even a single value is passed as an array.
              l_1.Add((ICIPAttribute)new CIPAttributeUINTLENGTH_UINTARRAY(46, new UInt16[] { 520, 259, 131, 1402, 493, 494, 135 }));
              l_1.Add((ICIPAttribute)new CIPAttributeUINTLENGTH_UINTARRAY(47, new UInt16[] { 491 }));
              l_1.Add((ICIPAttribute)new CIPAttributeUSINT(70, 0));
              l_1.Add((ICIPAttribute)new CIPAttributeUSINT(1370, 2));
              l_1.Add((ICIPAttribute)new CIPAttributeUSINT(1373, 0));
              l_1.Add((ICIPAttribute)new CIPAttributeUSINT(71, 0));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(72, 360f));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(73, 1f));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(74, 1f));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(75, 1f));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(76, 1000f));
              l_1.Add((ICIPAttribute)new CIPAttributeDINT(78, 360000));
              l_1.Add((ICIPAttribute)new CIPAttributeUSINT(79, 1));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(170, 0f));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(171, 0f));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(187, 0f));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(188, 0f));
              // 1.01E-3f here matches the value given earlier to attribute 1330.
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(206, 1.01E-3f));
              l_1.Add((ICIPAttribute)new CIPAttributeUSINT(190, 0));
              l_1.Add((ICIPAttribute)new CIPAttributeUSINT(191, 0));
              l_1.Add((ICIPAttribute)new CIPAttributeUSINT(201, 1));
              l_1.Add((ICIPAttribute)new CIPAttributeUSINT(202, 1));
              l_1.Add((ICIPAttribute)new CIPAttributeUSINT(250, 2));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(498, 0.0f));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(499, 0.0f));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(500, 0.0f));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(441, 19.076227f));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(461, 76.30491f));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(462, 0.0f));
              l_1.Add((ICIPAttribute)new CIPAttributeUDINT(706, 1U));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(707, 100f));
              l_1.Add((ICIPAttribute)new CIPAttributeUDINT(708, 4U));
              // Each byte array's length is fixed by its own literal and differs between entries;
              // this one is shorter than those for 672 and 908.
              l_1.Add((ICIPAttribute)new CIPAttributeUINTLENGTH_BYTEARRAY(29, new Byte[] { 255, 2, 2, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255 }));
              l_1.Add((ICIPAttribute)new CIPAttributeUSINT(92, 0));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(205, 0.0f));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(186, 0.0f));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(93, 165f));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(94, -165f));
              l_1.Add((ICIPAttribute)new CIPAttributeWORD(189, 323));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(561, 0.0f));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(169, 19.076227f));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(469, 0.0f));
              l_1.Add((ICIPAttribute)new CIPAttributeDINT(1371, 84864));
              l_1.Add((ICIPAttribute)new CIPAttributeDINT(1372, 1000));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(1374, 1f));
              l_1.Add((ICIPAttribute)new CIPAttributeUSINT(1375, 0));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(1376, 1f));
              l_1.Add((ICIPAttribute)new CIPAttributeUSINT(1377, 0));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(252, 1414.5723f));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(253, 5.05819E-04f));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(254, 20f));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(109, 1f));
              l_1.Add((ICIPAttribute)new CIPAttributeUSINT(111, 1));
              l_1.Add((ICIPAttribute)new CIPAttributeUSINT(203, 0));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(204, 1f));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(553, 100f));
              l_1.Add((ICIPAttribute)new CIPAttributeUSINT(563, 0));
              l_1.Add((ICIPAttribute)new CIPAttributeUSINT(805, 2));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(806, 300f));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(807, 0.0f));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(809, 0.5f));
              l_1.Add((ICIPAttribute)new CIPAttributeDWORD(108, 2U));
              l_1.Add((ICIPAttribute)new CIPAttributeUSINT(590, 0));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(591, 0.0f));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(592, 0.0f));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(594, 0.0f));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(608, 1f));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(609, 0f));
              l_1.Add((ICIPAttribute)new CIPAttributeUSINT(836, 1));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(837, 4000f));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(838, 360f));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(839, 5f));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(617, 0f));
              l_1.Add((ICIPAttribute)new CIPAttributeUSINT(765, 1));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(255, 730f));
              l_1.Add((ICIPAttribute)new CIPAttributeUSINT(618, 1));
              l_1.Add((ICIPAttribute)new CIPAttributeUSINT(759, 0));
              l_1.Add((ICIPAttribute)new CIPAttributeUSINT(766, 0));
              l_1.Add((ICIPAttribute)new CIPAttributeUSINT(767, 0));
              l_1.Add((ICIPAttribute)new CIPAttributeUSINT(589, 0));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(1074, 1f));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(1075, 1000f));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(1076, 460f));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(1077, 600f));
              l_1.Add((ICIPAttribute)new CIPAttributeUSINT(1008, 0));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(768, 11f));
              // 0.707f recurs across many entries in this group. Each is an independent literal,
              // so changing that value everywhere means editing every occurrence.
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(769, 0.707f));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(770, 0.0f));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(771, 1f));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(772, 0.0f));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(773, 0.707f));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(774, 0.0f));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(775, 1f));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(512, 0.0f));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(513, 0.0f));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(514, 0.0f));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(852, 0.707f));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(853, 0.0f));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(854, 1f));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(855, 0.707f));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(856, 0.0f));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(857, 1f));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(858, 0.707f));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(859, 0.0f));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(860, 1f));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(861, 0.707f));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(862, 0.0f));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(863, 1f));
              l_1.Add((ICIPAttribute)new CIPAttributeUSINT(845, 4));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(846, 0.1f));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(847, 152.60982f));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(848, 0.707f));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(849, 0.707f));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(1018, 0.0f));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(819, 76.35747f));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(820, 100f));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(821, 1f));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(822, 0.0f));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(823, 0.0f));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(865, 0.0f));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(866, 0.707f));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(867, 0.0f));
              l_1.Add((ICIPAttribute)new CIPAttributeREAL(868, 1f));
              // Last attribute added; ID 77 sits at the end because of insertion order, not
              // numeric order.
              l_1.Add((ICIPAttribute)new CIPAttributeUSINT(77, 1));
              // Hands the finished list out of the block; nothing is added after this point.
              cipAttributes = l_1;
            }

        // Constructor order is drive version, drive name, motor name, motor version, then
        // AccessBits and attributes, which differs from the order the locals are declared. ToArray
        // copies the list into a new array in insertion order, so the record receives a snapshot
        // that later changes to the list would not reach.
        return new AxisRepositoryRecord(driveVersion, driveName, motorName, motorVersion, motorBits, cipAttributes.ToArray());
      }

    }

}
