/*
 * Builds one fixed repository record for a single axis configuration. Four integer arrays are
 * wrapped into an AccessBits value, and a list is filled with typed CIP attributes, each a
 * hard-coded numeric ID with a literal value. Both are then passed, with two identity strings and
 * two identity numbers, to a new AxisRepositoryRecord. The method reads no input and only uses
 * locals, so each call builds a new record with the same contents. Attribute order in the result
 * is the order of the Add calls, because List<T>.ToArray copies elements in insertion order.
 */
using System.Collections.Generic;

namespace ApplicationParameterManagement
{
    public partial class SolrenexRacer7140 : ARepositoryTable
    {
        /// <summary>
        /// Private static factory with no parameters. Every value below is a literal, so each call
        /// returns an equal record, and the method reads or writes no field of the class.
        /// </summary>
        private static IRepositoryRecord Get_Solrenex_Racer7_140_J4_V2_2198_D020_ERS3_13()
        {
            // The method name spells out the values of str, num1, str1 and productCode again.
            // Nothing links the name to these locals, so editing one leaves the other out of step.
            string str = "Solrenex_Racer7_140_J4";
            int num1 = 2;
            string str1 = "2198-D020-ERS3";
            int productCode = 13;
            // The explicit sizes in each new int[n] fix the lengths at 5, 5, 20 and 20. The
            // compiler rejects an initializer whose count differs from its size, so adding or
            // removing a value means changing the size as well.
            int[] numArray1 = new int[5] { 6687, 33560064, 1024, 536741248, 926 };
            int[] numArray2 = new int[5] { -134217729, 822058943, -268435969, 28671, 0 };
            // The trailing zeros in numArray3 (four) and numArray4 (nine) are real elements that
            // fill the declared length of twenty. They are not padding supplied by the runtime.
            int[] numArray3 = new int[20] { -1073741822, 1047679, -83738752, 536856831, 67633792, -564133888, -1914560537, 1056968450, -16266776, -1, -33554433, 14, -512, -1, -1, 7, 0, 0, 0, 0 };
            int[] numArray4 = new int[20] { 229488, -8652946, -739245965, 1182080, 260046992, 42863, 7936, 805562363, 1327112, 1048400, 2082815, 0, 0, 0, 0, 0, 0, 0, 0, 0 };
            // The arrays go to AccessBits in declaration order, 1 to 4. Swapping two arrays of the
            // same length would still compile, so their position is the only thing that keeps them
            // apart.
            AccessBits accessBits = new AccessBits(numArray1, numArray2, numArray3, numArray4);
            // The list grows with each Add and is copied to an array only once, at the return.
            // Anything added after that copy would not reach the record.
            List<ICIPAttribute> attributes = new List<ICIPAttribute>();
            // Each attribute class pairs a numeric ID with a value of the matching CIP elementary
            // type. USINT takes a byte (0 to 255), DINT an int, UDINT a uint, UINT a ushort and
            // REAL a 32-bit float. WORD and DWORD are CIP bit strings, passed here as ushort and
            // uint.
            attributes.Add(new CIPAttributeUSINT(30, (byte)2));
            attributes.Add(new CIPAttributeUSINT(31, (byte)2));
            attributes.Add(new CIPAttributeUSINT(1313, (byte)0));
            attributes.Add(new CIPAttributeSTRING(251, "<none>"));
            attributes.Add(new CIPAttributeUSINT(1413, (byte)8));
            attributes.Add(new CIPAttributeUSINT(1315, (byte)1));
            attributes.Add(new CIPAttributeUSINT(45, (byte)0));
            attributes.Add(new CIPAttributeREAL(82, 1000f));
            attributes.Add(new CIPAttributeSTRING(80, "Degrees"));
            attributes.Add(new CIPAttributeREAL(81, 0.25f));
            attributes.Add(new CIPAttributeDINT(84, 1000000));
            attributes.Add(new CIPAttributeUSINT(85, (byte)0));
            attributes.Add(new CIPAttributeUSINT(86, (byte)1));
            attributes.Add(new CIPAttributeUSINT(87, (byte)0));
            // The U suffix makes the literal a uint, as DWORD expects, and 0U has every bit clear.
            attributes.Add(new CIPAttributeDWORD(88, 0U));
            attributes.Add(new CIPAttributeREAL(89, 0.0f));
            attributes.Add(new CIPAttributeREAL(90, 0.0f));
            attributes.Add(new CIPAttributeREAL(112, 10f));
            attributes.Add(new CIPAttributeREAL(113, 1f));
            // REAL values are C# float literals. Each one is rounded to the nearest
            // single-precision value, and float keeps only about seven significant digits, so
            // 595.1339f may not compare equal to a double written with the same digits.
            attributes.Add(new CIPAttributeREAL(114, 595.1339f));
            // IDs 115 and 116 carry the same value, as do 118/119 and 485/486 further down. Each
            // is its own literal, so changing one leaves its twin as it was.
            attributes.Add(new CIPAttributeREAL(115, 30421.352f));
            attributes.Add(new CIPAttributeREAL(116, 30421.352f));
            attributes.Add(new CIPAttributeUSINT(117, (byte)0));
            attributes.Add(new CIPAttributeDWORD(21, 1U));
            attributes.Add(new CIPAttributeREAL(22, 0.1f));
            attributes.Add(new CIPAttributeREAL(215, 100f));
            attributes.Add(new CIPAttributeREAL(216, 100f));
            attributes.Add(new CIPAttributeREAL(227, 11.682974f));
            attributes.Add(new CIPAttributeREAL(228, 0.07001575f));
            attributes.Add(new CIPAttributeREAL(231, 0.0f));
            attributes.Add(new CIPAttributeREAL(232, 0.0f));
            attributes.Add(new CIPAttributeREAL(421, 0.0f));
            attributes.Add(new CIPAttributeREAL(423, 0.0f));
            attributes.Add(new CIPAttributeREAL(193, 30f));
            attributes.Add(new CIPAttributeREAL(194, 50f));
            attributes.Add(new CIPAttributeREAL(195, 100f));
            attributes.Add(new CIPAttributeREAL(196, 1f));
            // ID 200 is added before 197 and 198, so the list is not in ID order. Nothing in this
            // method checks for a repeated ID either, so code that reads the resulting array must
            // not assume ascending or unique IDs from this method alone.
            attributes.Add(new CIPAttributeREAL(200, 0.00052144396f));
            attributes.Add(new CIPAttributeREAL(197, 19.076227f));
            attributes.Add(new CIPAttributeREAL(198, 76.30491f));
            attributes.Add(new CIPAttributeREAL(321, 0.0f));
            // IDs 325 and 326 have the same magnitude with opposite signs, like 332/333 here and
            // 93/94 further down. The sign is part of each literal, so a pair stays mirrored only
            // if both halves are edited together.
            attributes.Add(new CIPAttributeREAL(325, 1050.2363f));
            attributes.Add(new CIPAttributeREAL(326, -1050.2363f));
            attributes.Add(new CIPAttributeREAL(327, 630.1418f));
            attributes.Add(new CIPAttributeREAL(329, 7.001575f));
            attributes.Add(new CIPAttributeREAL(332, 260f));
            attributes.Add(new CIPAttributeREAL(333, -260f));
            attributes.Add(new CIPAttributeREAL(334, 234f));
            attributes.Add(new CIPAttributeREAL(337, 260f));
            attributes.Add(new CIPAttributeREAL(338, 1f));
            attributes.Add(new CIPAttributeREAL(352, 0.0f));
            // WORD takes a ushort, so the constant is cast. The value 2 lies well inside the 0 to
            // 65535 range.
            attributes.Add(new CIPAttributeWORD(356, (ushort)2));
            attributes.Add(new CIPAttributeREAL(118, 1555042.6f));
            attributes.Add(new CIPAttributeREAL(119, 1555042.6f));
            attributes.Add(new CIPAttributeDWORD(120, 7U));
            attributes.Add(new CIPAttributeREAL(44, 1f));
            attributes.Add(new CIPAttributeREAL(485, 86918.15f));
            attributes.Add(new CIPAttributeREAL(486, 86918.15f));
            attributes.Add(new CIPAttributeREAL(442, 1.9f));
            attributes.Add(new CIPAttributeREAL(445, 0.0f));
            // For the BYTE attribute the ID is passed as a short. A cast of the constant 446 keeps
            // its value, since it lies within -32768 to 32767.
            attributes.Add(new CIPAttributeBYTE((short)446, (byte)0));
            attributes.Add(new CIPAttributeREAL(465, 181.2917f));
            attributes.Add(new CIPAttributeREAL(466, 0.01f));
            attributes.Add(new CIPAttributeBYTE((short)467, (byte)0));
            attributes.Add(new CIPAttributeREAL(471, 7.001575f));
            attributes.Add(new CIPAttributeREAL(496, 0.041887905f));
            attributes.Add(new CIPAttributeREAL(502, 1500f));
            attributes.Add(new CIPAttributeREAL(503, 0.0f));
            attributes.Add(new CIPAttributeREAL(506, 1000000f));
            attributes.Add(new CIPAttributeREAL(508, 200f));
            attributes.Add(new CIPAttributeREAL(509, 0.0f));
            attributes.Add(new CIPAttributeREAL(510, 10f));
            attributes.Add(new CIPAttributeREAL(511, 0.0f));
            attributes.Add(new CIPAttributeREAL(525, 0.0f));
            attributes.Add(new CIPAttributeREAL(527, 0.0f));
            attributes.Add(new CIPAttributeREAL(554, 1000f));
            attributes.Add(new CIPAttributeUSINT(610, (byte)1));
            attributes.Add(new CIPAttributeUSINT(614, (byte)0));
            attributes.Add(new CIPAttributeREAL(615, 0.03f));
            attributes.Add(new CIPAttributeREAL(616, 0.015f));
            attributes.Add(new CIPAttributeREAL(628, 0.0f));
            attributes.Add(new CIPAttributeREAL(636, 0.0f));
            // ID 646 follows 647 here, another place where list order and ID order differ.
            attributes.Add(new CIPAttributeUSINT(647, (byte)0));
            attributes.Add(new CIPAttributeUSINT(646, (byte)0));
            // A 64-element byte array for ID 672. byte.MaxValue is 255, and the other entries are
            // 1, 2 or 4. The length is fixed by new byte[64].
            attributes.Add(new CIPAttributeUINTLENGTH_BYTEARRAY(672, new byte[64]
            {
        byte.MaxValue,
        byte.MaxValue,
        (byte) 4,
        (byte) 4,
        (byte) 2,
        (byte) 4,
        byte.MaxValue,
        (byte) 4,
        (byte) 2,
        (byte) 2,
        (byte) 4,
        (byte) 4,
        byte.MaxValue,
        (byte) 4,
        (byte) 2,
        byte.MaxValue,
        byte.MaxValue,
        byte.MaxValue,
        byte.MaxValue,
        byte.MaxValue,
        byte.MaxValue,
        byte.MaxValue,
        (byte) 2,
        byte.MaxValue,
        byte.MaxValue,
        byte.MaxValue,
        byte.MaxValue,
        (byte) 4,
        byte.MaxValue,
        byte.MaxValue,
        byte.MaxValue,
        byte.MaxValue,
        (byte) 2,
        (byte) 4,
        (byte) 2,
        (byte) 4,
        byte.MaxValue,
        (byte) 2,
        (byte) 4,
        byte.MaxValue,
        (byte) 2,
        (byte) 4,
        byte.MaxValue,
        (byte) 4,
        (byte) 2,
        (byte) 4,
        (byte) 2,
        (byte) 4,
        byte.MaxValue,
        (byte) 2,
        (byte) 2,
        (byte) 2,
        byte.MaxValue,
        byte.MaxValue,
        (byte) 2,
        (byte) 1,
        (byte) 2,
        (byte) 2,
        byte.MaxValue,
        byte.MaxValue,
        byte.MaxValue,
        (byte) 2,
        byte.MaxValue,
        byte.MaxValue
            }));
            // A second 64-byte array, for ID 908. Apart from a few 1, 2 and 4 entries, every
            // element is 255.
            attributes.Add(new CIPAttributeUINTLENGTH_BYTEARRAY(908, new byte[64]
            {
        byte.MaxValue,
        (byte) 4,
        (byte) 2,
        byte.MaxValue,
        byte.MaxValue,
        (byte) 4,
        (byte) 1,
        (byte) 4,
        byte.MaxValue,
        byte.MaxValue,
        byte.MaxValue,
        byte.MaxValue,
        byte.MaxValue,
        byte.MaxValue,
        byte.MaxValue,
        byte.MaxValue,
        byte.MaxValue,
        byte.MaxValue,
        byte.MaxValue,
        byte.MaxValue,
        byte.MaxValue,
        byte.MaxValue,
        byte.MaxValue,
        byte.MaxValue,
        byte.MaxValue,
        byte.MaxValue,
        (byte) 4,
        byte.MaxValue,
        (byte) 4,
        byte.MaxValue,
        byte.MaxValue,
        byte.MaxValue,
        byte.MaxValue,
        byte.MaxValue,
        byte.MaxValue,
        byte.MaxValue,
        byte.MaxValue,
        byte.MaxValue,
        byte.MaxValue,
        byte.MaxValue,
        byte.MaxValue,
        byte.MaxValue,
        byte.MaxValue,
        byte.MaxValue,
        byte.MaxValue,
        byte.MaxValue,
        byte.MaxValue,
        byte.MaxValue,
        byte.MaxValue,
        byte.MaxValue,
        byte.MaxValue,
        byte.MaxValue,
        byte.MaxValue,
        byte.MaxValue,
        byte.MaxValue,
        byte.MaxValue,
        byte.MaxValue,
        byte.MaxValue,
        byte.MaxValue,
        byte.MaxValue,
        byte.MaxValue,
        byte.MaxValue,
        byte.MaxValue,
        byte.MaxValue
            }));
            attributes.Add(new CIPAttributeREAL(695, 120f));
            attributes.Add(new CIPAttributeREAL(697, 110f));
            attributes.Add(new CIPAttributeREAL(699, 110f));
            attributes.Add(new CIPAttributeREAL(781, 0.0f));
            attributes.Add(new CIPAttributeREAL(782, 0.0f));
            attributes.Add(new CIPAttributeREAL(790, 0.0f));
            attributes.Add(new CIPAttributeREAL(825, 0.0f));
            attributes.Add(new CIPAttributeREAL(827, 0.0f));
            attributes.Add(new CIPAttributeREAL(828, 1f));
            attributes.Add(new CIPAttributeREAL(562, 100f));
            // The U suffix gives a uint literal, matching UDINT's unsigned 32-bit range of 0 to
            // 4294967295.
            attributes.Add(new CIPAttributeUDINT(1314, 5762U));
            attributes.Add(new CIPAttributeUSINT(1316, (byte)0));
            attributes.Add(new CIPAttributeUSINT(1317, (byte)0));
            attributes.Add(new CIPAttributeREAL(1318, 400f));
            attributes.Add(new CIPAttributeREAL(1319, 0.69f));
            attributes.Add(new CIPAttributeREAL(1320, 1.794f));
            attributes.Add(new CIPAttributeREAL(1321, 0.18325958f));
            attributes.Add(new CIPAttributeREAL(1322, 100f));
            attributes.Add(new CIPAttributeUSINT(1323, (byte)0));
            attributes.Add(new CIPAttributeREAL(1324, 150f));
            attributes.Add(new CIPAttributeREAL(1325, 70f));
            attributes.Add(new CIPAttributeREAL(1326, 1f));
            attributes.Add(new CIPAttributeREAL(1327, 20.08f));
            attributes.Add(new CIPAttributeREAL(1328, 0.0367f));
            // CIP UINT is 16-bit unsigned, so the value is cast to ushort.
            attributes.Add(new CIPAttributeUINT(1329, (ushort)8));
            // 2.3E-05f is 0.000023 written in exponent form. Attribute 206 further down is set to
            // the same value as a separate literal.
            attributes.Add(new CIPAttributeREAL(1330, 2.3E-05f));
            attributes.Add(new CIPAttributeREAL(1331, 6000f));
            attributes.Add(new CIPAttributeREAL(1332, 6000f));
            attributes.Add(new CIPAttributeREAL(1339, 0.35f));
            attributes.Add(new CIPAttributeREAL(1340, 0.5f));
            attributes.Add(new CIPAttributeREAL(1341, 30.224287f));
            attributes.Add(new CIPAttributeUSINT(1411, (byte)0));
            attributes.Add(new CIPAttributeUSINT(1414, (byte)0));
            attributes.Add(new CIPAttributeUSINT(1415, (byte)1));
            // 524288U equals 2 to the power 19, and it fits a UDINT easily.
            attributes.Add(new CIPAttributeUDINT(1416, 524288U));
            attributes.Add(new CIPAttributeUDINT(1417, 1U));
            attributes.Add(new CIPAttributeUDINT(1418, 1U));
            attributes.Add(new CIPAttributeREAL(1434, 10185.915f));
            attributes.Add(new CIPAttributeREAL(1435, 0.0f));
            // A REAL array of eight identical 100f entries, with its length fixed by new float[8].
            attributes.Add(new CIPAttributeUINTLENGTH_REALARRAY(2310, new float[8]
            {
        100f,
        100f,
        100f,
        100f,
        100f,
        100f,
        100f,
        100f
            }));
            attributes.Add(new CIPAttributeUINT(2403, (ushort)1));
            attributes.Add(new CIPAttributeUINT(2404, (ushort)1));
            // ID 46 gets seven 16-bit values and ID 47 gets one. The one-element array is still an
            // array attribute, not a scalar UINT with the same number.
            attributes.Add(new CIPAttributeUINTLENGTH_UINTARRAY(46, new ushort[7]
            {
        (ushort) 520,
        (ushort) 259,
        (ushort) 131,
        (ushort) 1402,
        (ushort) 493,
        (ushort) 494,
        (ushort) 135
            }));
            attributes.Add(new CIPAttributeUINTLENGTH_UINTARRAY(47, new ushort[1]
            {
        (ushort) 491
            }));
            attributes.Add(new CIPAttributeUSINT(70, (byte)0));
            attributes.Add(new CIPAttributeUSINT(1370, (byte)2));
            attributes.Add(new CIPAttributeUSINT(1373, (byte)0));
            attributes.Add(new CIPAttributeUSINT(71, (byte)0));
            // ID 72 is 360f, and the DINT at 78 is 360000, which equals 360 × 1000 using the 1000f
            // set for ID 76. Both are stored as literals, and neither is computed from the other,
            // so changing one does not update the other.
            attributes.Add(new CIPAttributeREAL(72, 360f));
            attributes.Add(new CIPAttributeREAL(73, 1f));
            attributes.Add(new CIPAttributeREAL(74, 1f));
            attributes.Add(new CIPAttributeREAL(75, 1f));
            attributes.Add(new CIPAttributeREAL(76, 1000f));
            attributes.Add(new CIPAttributeDINT(78, 360000));
            attributes.Add(new CIPAttributeUSINT(79, (byte)0));
            attributes.Add(new CIPAttributeREAL(170, 0.0f));
            attributes.Add(new CIPAttributeREAL(171, 0.0f));
            attributes.Add(new CIPAttributeREAL(187, 0.0f));
            attributes.Add(new CIPAttributeREAL(188, 0.0f));
            attributes.Add(new CIPAttributeREAL(206, 2.3E-05f));
            attributes.Add(new CIPAttributeUSINT(190, (byte)0));
            attributes.Add(new CIPAttributeUSINT(191, (byte)0));
            attributes.Add(new CIPAttributeUSINT(201, (byte)1));
            attributes.Add(new CIPAttributeUSINT(202, (byte)1));
            attributes.Add(new CIPAttributeUSINT(250, (byte)2));
            attributes.Add(new CIPAttributeREAL(498, 0.0f));
            attributes.Add(new CIPAttributeREAL(499, 0.0f));
            attributes.Add(new CIPAttributeREAL(500, 0.0f));
            // ID 441 repeats the 19.076227 given to 197, and 461 repeats 198's 76.30491. ID 169
            // further down holds 19.076227 again, so all of these must be edited together if they
            // are meant to stay equal.
            attributes.Add(new CIPAttributeREAL(441, 19.076227f));
            attributes.Add(new CIPAttributeREAL(461, 76.30491f));
            attributes.Add(new CIPAttributeREAL(462, 0.0f));
            attributes.Add(new CIPAttributeUDINT(706, 1U));
            attributes.Add(new CIPAttributeREAL(707, 100f));
            attributes.Add(new CIPAttributeUDINT(708, 4U));
            // A 32-byte array for ID 29, half the length of the two above. Its second and third
            // entries are 2, and the rest are 255.
            attributes.Add(new CIPAttributeUINTLENGTH_BYTEARRAY(29, new byte[32]
            {
        byte.MaxValue,
        (byte) 2,
        (byte) 2,
        byte.MaxValue,
        byte.MaxValue,
        byte.MaxValue,
        byte.MaxValue,
        byte.MaxValue,
        byte.MaxValue,
        byte.MaxValue,
        byte.MaxValue,
        byte.MaxValue,
        byte.MaxValue,
        byte.MaxValue,
        byte.MaxValue,
        byte.MaxValue,
        byte.MaxValue,
        byte.MaxValue,
        byte.MaxValue,
        byte.MaxValue,
        byte.MaxValue,
        byte.MaxValue,
        byte.MaxValue,
        byte.MaxValue,
        byte.MaxValue,
        byte.MaxValue,
        byte.MaxValue,
        byte.MaxValue,
        byte.MaxValue,
        byte.MaxValue,
        byte.MaxValue,
        byte.MaxValue
            }));
            attributes.Add(new CIPAttributeUSINT(92, (byte)0));
            attributes.Add(new CIPAttributeREAL(205, 0.0f));
            attributes.Add(new CIPAttributeREAL(186, 0.0f));
            // IDs 93 and 94 form the mirrored pair 210f and -210f.
            attributes.Add(new CIPAttributeREAL(93, 210f));
            attributes.Add(new CIPAttributeREAL(94, -210f));
            attributes.Add(new CIPAttributeWORD(189, (ushort)323));
            attributes.Add(new CIPAttributeREAL(561, 0.0f));
            attributes.Add(new CIPAttributeREAL(169, 19.076227f));
            attributes.Add(new CIPAttributeREAL(469, 0.0f));
            attributes.Add(new CIPAttributeDINT(1371, 51417));
            attributes.Add(new CIPAttributeDINT(1372, 1000));
            attributes.Add(new CIPAttributeREAL(1374, 1f));
            attributes.Add(new CIPAttributeUSINT(1375, (byte)0));
            attributes.Add(new CIPAttributeREAL(1376, 1f));
            attributes.Add(new CIPAttributeUSINT(1377, (byte)0));
            // Long literals such as 0.000505819f or 10185.915f keep only float precision. They may
            // print with slightly different trailing digits after a round trip.
            attributes.Add(new CIPAttributeREAL(252, 2387.324f));
            attributes.Add(new CIPAttributeREAL(253, 0.000505819f));
            attributes.Add(new CIPAttributeREAL(254, 20f));
            attributes.Add(new CIPAttributeREAL(109, 1f));
            attributes.Add(new CIPAttributeUSINT(111, (byte)1));
            attributes.Add(new CIPAttributeUSINT(203, (byte)0));
            attributes.Add(new CIPAttributeREAL(204, 1f));
            attributes.Add(new CIPAttributeREAL(553, 260f));
            attributes.Add(new CIPAttributeUSINT(563, (byte)0));
            attributes.Add(new CIPAttributeUSINT(805, (byte)2));

            attributes.Add(new CIPAttributeREAL(806, 300f));
            attributes.Add(new CIPAttributeREAL(807, 0.0f));
            attributes.Add(new CIPAttributeREAL(809, 0.5f));
            // DWORD is a CIP bit string, but in C# it is an ordinary uint, here 2.
            attributes.Add(new CIPAttributeDWORD(108, 2U));
            attributes.Add(new CIPAttributeUSINT(590, (byte)1));
            attributes.Add(new CIPAttributeREAL(591, 100f));
            attributes.Add(new CIPAttributeREAL(592, 50f));
            attributes.Add(new CIPAttributeREAL(594, 21.6f));
            attributes.Add(new CIPAttributeREAL(608, 1f));
            attributes.Add(new CIPAttributeREAL(609, 0.0f));
            attributes.Add(new CIPAttributeUSINT(836, (byte)1));
            attributes.Add(new CIPAttributeREAL(837, 4000f));
            attributes.Add(new CIPAttributeREAL(838, 360f));
            attributes.Add(new CIPAttributeREAL(839, 5f));
            attributes.Add(new CIPAttributeREAL(617, 0.0f));
            attributes.Add(new CIPAttributeUSINT(765, (byte)1));
            attributes.Add(new CIPAttributeREAL(255, 730f));
            attributes.Add(new CIPAttributeUSINT(618, (byte)1));
            attributes.Add(new CIPAttributeUSINT(759, (byte)0));
            attributes.Add(new CIPAttributeUSINT(766, (byte)0));
            attributes.Add(new CIPAttributeUSINT(767, (byte)0));
            attributes.Add(new CIPAttributeUSINT(589, (byte)1));
            attributes.Add(new CIPAttributeREAL(1074, 1f));
            attributes.Add(new CIPAttributeREAL(1075, 1000f));
            attributes.Add(new CIPAttributeREAL(1076, 460f));
            attributes.Add(new CIPAttributeREAL(1077, 600f));
            attributes.Add(new CIPAttributeUSINT(1008, (byte)0));
            attributes.Add(new CIPAttributeREAL(768, 11f));
            // IDs 768 to 775 mix 11, 0.707, 0 and 1. IDs 852 to 863 below repeat the triple 0.707,
            // 0, 1 four times. Each is a separate attribute, so changing one group leaves the
            // others untouched.
            attributes.Add(new CIPAttributeREAL(769, 0.707f));
            attributes.Add(new CIPAttributeREAL(770, 0.0f));
            attributes.Add(new CIPAttributeREAL(771, 1f));
            attributes.Add(new CIPAttributeREAL(772, 0.0f));
            attributes.Add(new CIPAttributeREAL(773, 0.707f));
            attributes.Add(new CIPAttributeREAL(774, 0.0f));
            attributes.Add(new CIPAttributeREAL(775, 1f));
            attributes.Add(new CIPAttributeREAL(512, 0.0f));
            attributes.Add(new CIPAttributeREAL(513, 0.0f));
            attributes.Add(new CIPAttributeREAL(514, 0.0f));
            attributes.Add(new CIPAttributeREAL(852, 0.707f));
            attributes.Add(new CIPAttributeREAL(853, 0.0f));
            attributes.Add(new CIPAttributeREAL(854, 1f));
            attributes.Add(new CIPAttributeREAL(855, 0.707f));
            attributes.Add(new CIPAttributeREAL(856, 0.0f));
            attributes.Add(new CIPAttributeREAL(857, 1f));
            attributes.Add(new CIPAttributeREAL(858, 0.707f));
            attributes.Add(new CIPAttributeREAL(859, 0.0f));
            attributes.Add(new CIPAttributeREAL(860, 1f));
            attributes.Add(new CIPAttributeREAL(861, 0.707f));
            attributes.Add(new CIPAttributeREAL(862, 0.0f));
            attributes.Add(new CIPAttributeREAL(863, 1f));
            attributes.Add(new CIPAttributeUSINT(845, (byte)4));
            attributes.Add(new CIPAttributeREAL(846, 0.1f));
            attributes.Add(new CIPAttributeREAL(847, 152.60982f));
            attributes.Add(new CIPAttributeREAL(848, 0.707f));
            attributes.Add(new CIPAttributeREAL(849, 0.707f));
            attributes.Add(new CIPAttributeREAL(1018, 0.0f));
            // 140.03151f is 20 times the 7.001575f given to 329 and 471 (7.001575 × 20 ≈
            // 140.0315), and 228 holds that value divided by 100. All are independent literals.
            attributes.Add(new CIPAttributeREAL(819, 140.03151f));
            attributes.Add(new CIPAttributeREAL(820, 100f));
            attributes.Add(new CIPAttributeREAL(821, 1f));
            attributes.Add(new CIPAttributeREAL(822, 0.0f));
            attributes.Add(new CIPAttributeREAL(823, 0.0f));
            attributes.Add(new CIPAttributeREAL(865, 0.0f));
            attributes.Add(new CIPAttributeREAL(866, 0.707f));
            attributes.Add(new CIPAttributeREAL(867, 0.0f));
            attributes.Add(new CIPAttributeREAL(868, 1f));
            // ID 77 is added last, so it is the final element of the array passed to the record.
            attributes.Add(new CIPAttributeUSINT(77, (byte)1));

            // ToArray makes a new array from the list, and the result is returned as
            // IRepositoryRecord. The constructor takes productCode, str1, str, num1, which is a
            // different order from the locals' declarations. Because str and str1 are both
            // strings, swapping them would still compile.
            return (IRepositoryRecord)new AxisRepositoryRecord(productCode, str1, str, num1, accessBits, attributes.ToArray());
        }
    }
}
