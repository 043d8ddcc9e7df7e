/*
 * Builds one fixed configuration record for a single combination of axis type, version, drive and
 * module, as one part of the partial SolrenexRebelS6060 repository table. The single method brings
 * together four constant identifiers, an AccessBits object made from four integer arrays, and an
 * ordered list of typed attribute objects. Each attribute object pairs a numeric ID with a literal
 * value. All data is hard-coded, nothing is read from input, and each call creates new objects
 * that end up in one AxisRepositoryRecord returned as an IRepositoryRecord.
 */
namespace ApplicationParameterManagement
{
    using System.Collections.Generic;

    /// <summary>
    /// Represents the solrenex axis repository.
    /// </summary>
    public partial class SolrenexRebelS6060 : ARepositoryTable
    {
                /// <summary>
        /// Get_Solrenex_RebelS6_060_J1_V2_2198-D020-ERS3_13.
        /// </summary>
        /// <returns>The RepositoryRecord of Solrenex_RebelS6_060_J1_V2_2198-D020-ERS3_13.</returns>
        private static IRepositoryRecord Get_Solrenex_RebelS6_060_J1_V2_2198_D020_ERS3_13()
        {
            // These four locals restate what the method name encodes: type
            // Solrenex_RebelS6_060_J1, version 2, drive 2198-D020-ERS3 and module 13. The name
            // uses underscores where the drive string has hyphens, because a C# identifier cannot
            // contain a hyphen. When this method is copied for another combination, the name and
            // these four values have to be changed together.
            var atype = "Solrenex_RebelS6_060_J1";
            var aversion = 2;
            var mdrive = "2198-D020-ERS3";
            var moduleId = 13;

            // AccessBits receives four arrays by position, holding 5, 5, 20 and 20 ints in that
            // order. Trailing zeros are entries like any other, so deleting them would shorten the
            // arrays the constructor receives. Negative literals are ordinary signed int values;
            // rewriting one as a large hex literal would make it a uint and need an unchecked cast
            // to keep the same value.
            AccessBits accBits = new AccessBits(new int[] {
    			6687,
    			33560064,
    			1024,
    			536741248,
    			926
    		}, new int[] {
    			-134217729,
    			822058943,
    			-268435969,
    			28671,
    			0
    		}, new int[] {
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
    			0
    		}, new int[] {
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
    			0
    		});

            // The list keeps the exact order of the Add calls below, and that order reaches the
            // record unchanged. It is not sorted by ID: 1313 follows 31, 200 precedes 197, and 647
            // precedes 646. Each ID is added only once, and nothing here checks for repeats, so an
            // inserted line needs a manual check against the existing IDs.
            List<ICIPAttribute> repoRecs = new List<ICIPAttribute>();
            // The attribute class chosen for each line fixes the CIP data type of the value. USINT
            // is 8-bit unsigned, DINT is 32-bit signed, UINT is 16-bit unsigned, UDINT is 32-bit
            // unsigned and REAL is a 32-bit float. Using a different class for an ID changes its
            // declared type even when the literal still compiles.
            repoRecs.Add(new CIPAttributeUSINT(30, 2));
            repoRecs.Add(new CIPAttributeUSINT(31, 2));
            repoRecs.Add(new CIPAttributeUSINT(1313, 0));
            repoRecs.Add(new CIPAttributeSTRING(251, "<none>"));
            repoRecs.Add(new CIPAttributeUSINT(1413, 8));
            repoRecs.Add(new CIPAttributeUSINT(1315, 1));
            repoRecs.Add(new CIPAttributeUSINT(45, 0));
            // REAL literals carry the f suffix because the value is a float. A literal such as
            // 0.25 without the suffix is a double, and C# will not convert it to float implicitly.
            repoRecs.Add(new CIPAttributeREAL(82, 1000f));
            repoRecs.Add(new CIPAttributeSTRING(80, "Degrees"));
            repoRecs.Add(new CIPAttributeREAL(81, 0.25f));
            repoRecs.Add(new CIPAttributeDINT(84, 1000000));
            repoRecs.Add(new CIPAttributeUSINT(85, 0));
            repoRecs.Add(new CIPAttributeUSINT(86, 1));
            repoRecs.Add(new CIPAttributeUSINT(87, 0));
            repoRecs.Add(new CIPAttributeDWORD(88, 0));
            repoRecs.Add(new CIPAttributeREAL(89, 0f));
            repoRecs.Add(new CIPAttributeREAL(90, 0f));
            repoRecs.Add(new CIPAttributeREAL(112, 0f));
            repoRecs.Add(new CIPAttributeREAL(113, 0f));
            repoRecs.Add(new CIPAttributeREAL(114, 382.5f));
            repoRecs.Add(new CIPAttributeREAL(115, 800f));
            repoRecs.Add(new CIPAttributeREAL(116, 800f));
            repoRecs.Add(new CIPAttributeUSINT(117, 0));
            // DWORD, WORD and BYTE attributes here are given small integer literals directly, for
            // example 1 for ID 21 and 7 for ID 120 further down.
            repoRecs.Add(new CIPAttributeDWORD(21, 1));
            repoRecs.Add(new CIPAttributeREAL(22, 0.1f));
            repoRecs.Add(new CIPAttributeREAL(215, 100f));
            repoRecs.Add(new CIPAttributeREAL(216, 100f));
            repoRecs.Add(new CIPAttributeREAL(227, 7.5650434f));
            repoRecs.Add(new CIPAttributeREAL(228, 0.044999998f));
            repoRecs.Add(new CIPAttributeREAL(231, 0f));
            repoRecs.Add(new CIPAttributeREAL(232, 0f));
            repoRecs.Add(new CIPAttributeREAL(421, 0f));
            repoRecs.Add(new CIPAttributeREAL(423, 0f));
            repoRecs.Add(new CIPAttributeREAL(193, 5f));
            repoRecs.Add(new CIPAttributeREAL(194, 50f));
            repoRecs.Add(new CIPAttributeREAL(195, 100f));
            repoRecs.Add(new CIPAttributeREAL(196, 1f));
            repoRecs.Add(new CIPAttributeREAL(200, 0.0005253502f));
            // The literal 18.934385f is repeated for IDs 197, 441 and 169, and 75.73754f is
            // repeated for IDs 198 and 461. Nothing links these copies, so changing one leaves the
            // others as they are.
            repoRecs.Add(new CIPAttributeREAL(197, 18.934385f));
            repoRecs.Add(new CIPAttributeREAL(198, 75.73754f));
            repoRecs.Add(new CIPAttributeREAL(321, 0f));
            repoRecs.Add(new CIPAttributeREAL(325, 540f));
            repoRecs.Add(new CIPAttributeREAL(326, -540f));
            repoRecs.Add(new CIPAttributeREAL(327, 405f));
            repoRecs.Add(new CIPAttributeREAL(329, 4.5f));
            // The literal 142.28346f is used for IDs 332, 337 and 553, and its negative for ID
            // 333. Each of these is an independent literal.
            repoRecs.Add(new CIPAttributeREAL(332, 142.28346f));
            repoRecs.Add(new CIPAttributeREAL(333, -142.28346f));
            repoRecs.Add(new CIPAttributeREAL(334, 128.05511f));
            repoRecs.Add(new CIPAttributeREAL(337, 142.28346f));
            repoRecs.Add(new CIPAttributeREAL(338, 1f));
            repoRecs.Add(new CIPAttributeREAL(352, 0f));
            repoRecs.Add(new CIPAttributeWORD(356, 2));
            // IDs 118 and 119 share the literal 65254.902f, just as IDs 485 and 486 below share
            // 52892.098f. If a pair has to stay equal, both lines must be edited together.
            repoRecs.Add(new CIPAttributeREAL(118, 65254.902f));
            repoRecs.Add(new CIPAttributeREAL(119, 65254.902f));
            repoRecs.Add(new CIPAttributeDWORD(120, 7));
            repoRecs.Add(new CIPAttributeREAL(44, 1f));
            repoRecs.Add(new CIPAttributeREAL(485, 52892.098f));
            repoRecs.Add(new CIPAttributeREAL(486, 52892.098f));
            repoRecs.Add(new CIPAttributeREAL(442, 1.9f));
            repoRecs.Add(new CIPAttributeREAL(445, 0f));
            repoRecs.Add(new CIPAttributeBYTE(446, 1));
            repoRecs.Add(new CIPAttributeREAL(465, 111.14751f));
            repoRecs.Add(new CIPAttributeREAL(466, 0.01f));
            repoRecs.Add(new CIPAttributeBYTE(467, 0));
            repoRecs.Add(new CIPAttributeREAL(471, 4.5f));
            repoRecs.Add(new CIPAttributeREAL(496, 0.024210634f));
            repoRecs.Add(new CIPAttributeREAL(502, 1514.7507f));
            repoRecs.Add(new CIPAttributeREAL(503, 0f));
            repoRecs.Add(new CIPAttributeREAL(506, 1000000f));
            repoRecs.Add(new CIPAttributeREAL(508, 200f));
            repoRecs.Add(new CIPAttributeREAL(509, 0f));
            repoRecs.Add(new CIPAttributeREAL(510, 10f));
            repoRecs.Add(new CIPAttributeREAL(511, 0f));
            repoRecs.Add(new CIPAttributeREAL(525, 0f));
            repoRecs.Add(new CIPAttributeREAL(527, 0f));
            repoRecs.Add(new CIPAttributeREAL(554, 1000f));
            repoRecs.Add(new CIPAttributeUSINT(610, 1));
            repoRecs.Add(new CIPAttributeUSINT(614, 0));
            repoRecs.Add(new CIPAttributeREAL(615, 0f));
            repoRecs.Add(new CIPAttributeREAL(616, 0f));
            repoRecs.Add(new CIPAttributeREAL(628, 0f));
            repoRecs.Add(new CIPAttributeREAL(636, 0f));
            repoRecs.Add(new CIPAttributeUSINT(647, 0));
            repoRecs.Add(new CIPAttributeUSINT(646, 0));
            // A UINTLENGTH_BYTEARRAY attribute wraps a byte array. The arrays for IDs 672 and 908
            // hold 64 entries each, and the one for ID 29 holds 32. Adding or removing an element
            // changes the array length passed in, and every entry must fit in 0 to 255.
            repoRecs.Add(new CIPAttributeUINTLENGTH_BYTEARRAY(672, new byte[] {
    			255,
    			255,
    			4,
    			4,
    			2,
    			4,
    			255,
    			4,
    			2,
    			2,
    			4,
    			4,
    			255,
    			4,
    			2,
    			255,
    			255,
    			255,
    			255,
    			255,
    			255,
    			255,
    			2,
    			255,
    			255,
    			255,
    			255,
    			4,
    			255,
    			255,
    			255,
    			255,
    			2,
    			4,
    			2,
    			4,
    			255,
    			2,
    			4,
    			255,
    			2,
    			4,
    			255,
    			4,
    			2,
    			4,
    			2,
    			4,
    			255,
    			2,
    			2,
    			2,
    			255,
    			255,
    			2,
    			1,
    			2,
    			2,
    			255,
    			255,
    			255,
    			2,
    			255,
    			255
    		}));
            // This array for ID 908 has the same 64-entry length as the one for ID 672 just above,
            // but it is a separate array with its own contents.
            repoRecs.Add(new CIPAttributeUINTLENGTH_BYTEARRAY(908, new byte[] {
    			255,
    			4,
    			2,
    			255,
    			255,
    			4,
    			1,
    			4,
    			255,
    			255,
    			255,
    			255,
    			255,
    			255,
    			255,
    			255,
    			255,
    			255,
    			255,
    			255,
    			255,
    			255,
    			255,
    			255,
    			255,
    			255,
    			4,
    			255,
    			4,
    			255,
    			255,
    			255,
    			255,
    			255,
    			255,
    			255,
    			255,
    			255,
    			255,
    			255,
    			255,
    			255,
    			255,
    			255,
    			255,
    			255,
    			255,
    			255,
    			255,
    			255,
    			255,
    			255,
    			255,
    			255,
    			255,
    			255,
    			255,
    			255,
    			255,
    			255,
    			255,
    			255,
    			255,
    			255
    		}));
            repoRecs.Add(new CIPAttributeREAL(695, 120f));
            repoRecs.Add(new CIPAttributeREAL(697, 110f));
            repoRecs.Add(new CIPAttributeREAL(699, 110f));
            repoRecs.Add(new CIPAttributeREAL(781, 0f));
            repoRecs.Add(new CIPAttributeREAL(782, 0f));
            repoRecs.Add(new CIPAttributeREAL(790, 0f));
            repoRecs.Add(new CIPAttributeREAL(825, 0f));
            repoRecs.Add(new CIPAttributeREAL(827, 0f));
            repoRecs.Add(new CIPAttributeREAL(828, 1f));
            repoRecs.Add(new CIPAttributeREAL(562, 100f));
            // The U suffix makes each UDINT literal a uint, for example 5614U here and 524288U, 1U
            // and 65535U below.
            repoRecs.Add(new CIPAttributeUDINT(1314, 5614U));
            repoRecs.Add(new CIPAttributeUSINT(1316, 0));
            repoRecs.Add(new CIPAttributeUSINT(1317, 0));
            repoRecs.Add(new CIPAttributeREAL(1318, 230f));
            repoRecs.Add(new CIPAttributeREAL(1319, 5.08f));
            repoRecs.Add(new CIPAttributeREAL(1320, 7.228f));
            repoRecs.Add(new CIPAttributeREAL(1321, 0.39898226f));
            repoRecs.Add(new CIPAttributeREAL(1322, 100f));
            repoRecs.Add(new CIPAttributeUSINT(1323, 0));
            repoRecs.Add(new CIPAttributeREAL(1324, 0f));
            repoRecs.Add(new CIPAttributeREAL(1325, 970f));
            repoRecs.Add(new CIPAttributeREAL(1326, 1f));
            repoRecs.Add(new CIPAttributeREAL(1327, 0.867f));
            repoRecs.Add(new CIPAttributeREAL(1328, 0.0025f));
            // ID 1329 is a UINT, so its value 10 is stored as a 16-bit unsigned value, unlike the
            // REAL neighbours on either side.
            repoRecs.Add(new CIPAttributeUINT(1329, 10));
            // 4.6E-05f is C# exponent notation for 0.000046. The same literal is used again for ID
            // 206.
            repoRecs.Add(new CIPAttributeREAL(1330, 4.6E-05f));
            repoRecs.Add(new CIPAttributeREAL(1331, 6000f));
            repoRecs.Add(new CIPAttributeREAL(1332, 6000f));
            repoRecs.Add(new CIPAttributeREAL(1339, 1.27f));
            repoRecs.Add(new CIPAttributeREAL(1340, 0.235f));
            repoRecs.Add(new CIPAttributeREAL(1341, 14.202817f));
            repoRecs.Add(new CIPAttributeUSINT(1411, 0));
            repoRecs.Add(new CIPAttributeUSINT(1414, 0));
            repoRecs.Add(new CIPAttributeUSINT(1415, 1));
            repoRecs.Add(new CIPAttributeUDINT(1416, 524288U));
            repoRecs.Add(new CIPAttributeUDINT(1417, 1U));
            repoRecs.Add(new CIPAttributeUDINT(1418, 65535U));
            repoRecs.Add(new CIPAttributeREAL(1434, 8148.733f));
            repoRecs.Add(new CIPAttributeREAL(1435, 0f));
            // The REALARRAY for ID 2310 holds eight float entries, each 100f. Its length is simply
            // the number of entries written here.
            repoRecs.Add(new CIPAttributeUINTLENGTH_REALARRAY(2310, new float[] {
    			100f,
    			100f,
    			100f,
    			100f,
    			100f,
    			100f,
    			100f,
    			100f
    		}));
            repoRecs.Add(new CIPAttributeUINT(2403, 1));
            repoRecs.Add(new CIPAttributeUINT(2404, 1));
            // UINTARRAY values are ushort arrays, with seven entries for ID 46 and a single entry
            // for ID 47. Every entry must fit in 0 to 65535, or the array initializer will not
            // compile.
            repoRecs.Add(new CIPAttributeUINTLENGTH_UINTARRAY(46, new ushort[] {
    			520,
    			259,
    			131,
    			1402,
    			493,
    			494,
    			135
    		}));
            repoRecs.Add(new CIPAttributeUINTLENGTH_UINTARRAY(47, new ushort[] {
    			491
    		}));
            repoRecs.Add(new CIPAttributeUSINT(70, 0));
            repoRecs.Add(new CIPAttributeUSINT(1370, 2));
            repoRecs.Add(new CIPAttributeUSINT(1373, 0));
            repoRecs.Add(new CIPAttributeUSINT(71, 0));
            repoRecs.Add(new CIPAttributeREAL(72, 360f));
            repoRecs.Add(new CIPAttributeREAL(73, 1f));
            repoRecs.Add(new CIPAttributeREAL(74, 1f));
            repoRecs.Add(new CIPAttributeREAL(75, 1f));
            repoRecs.Add(new CIPAttributeREAL(76, 1000f));
            // DINT takes a signed 32-bit int. The values 360000 here, 1000000 for ID 84, and 80
            // and 1 for IDs 1371 and 1372 all fall well inside that range.
            repoRecs.Add(new CIPAttributeDINT(78, 360000));
            repoRecs.Add(new CIPAttributeUSINT(79, 0));
            repoRecs.Add(new CIPAttributeREAL(170, 0f));
            repoRecs.Add(new CIPAttributeREAL(171, 0f));
            repoRecs.Add(new CIPAttributeREAL(187, 0f));
            repoRecs.Add(new CIPAttributeREAL(188, 0f));
            repoRecs.Add(new CIPAttributeREAL(206, 4.6E-05f));
            repoRecs.Add(new CIPAttributeUSINT(190, 0));
            repoRecs.Add(new CIPAttributeUSINT(191, 2));
            repoRecs.Add(new CIPAttributeUSINT(201, 0));
            repoRecs.Add(new CIPAttributeUSINT(202, 1));
            repoRecs.Add(new CIPAttributeUSINT(250, 2));
            repoRecs.Add(new CIPAttributeREAL(498, 0f));
            repoRecs.Add(new CIPAttributeREAL(499, 0f));
            repoRecs.Add(new CIPAttributeREAL(500, 0f));
            repoRecs.Add(new CIPAttributeREAL(441, 18.934385f));
            repoRecs.Add(new CIPAttributeREAL(461, 75.73754f));
            repoRecs.Add(new CIPAttributeREAL(462, 0f));
            repoRecs.Add(new CIPAttributeUDINT(706, 1U));
            repoRecs.Add(new CIPAttributeREAL(707, 100f));
            repoRecs.Add(new CIPAttributeUDINT(708, 4U));
            // The byte array for ID 29 has 32 entries, half the length of the arrays for IDs 672
            // and 908.
            repoRecs.Add(new CIPAttributeUINTLENGTH_BYTEARRAY(29, new byte[] {
    			255,
    			2,
    			2,
    			255,
    			255,
    			255,
    			255,
    			255,
    			255,
    			255,
    			255,
    			255,
    			255,
    			255,
    			255,
    			255,
    			255,
    			255,
    			255,
    			255,
    			255,
    			255,
    			255,
    			255,
    			255,
    			255,
    			255,
    			255,
    			255,
    			255,
    			255,
    			255
    		}));
            repoRecs.Add(new CIPAttributeUSINT(92, 0));
            repoRecs.Add(new CIPAttributeREAL(205, 0f));
            repoRecs.Add(new CIPAttributeREAL(186, 0f));
            // IDs 93 and 94 hold the mirrored literals 132f and -132f, like 540f and -540f for IDs
            // 325 and 326 earlier. Each sign is written separately, so changing one value does not
            // change its partner.
            repoRecs.Add(new CIPAttributeREAL(93, 132f));
            repoRecs.Add(new CIPAttributeREAL(94, -132f));
            repoRecs.Add(new CIPAttributeWORD(189, 323));
            repoRecs.Add(new CIPAttributeREAL(561, 0f));
            repoRecs.Add(new CIPAttributeREAL(169, 18.934385f));
            repoRecs.Add(new CIPAttributeREAL(469, 0f));
            repoRecs.Add(new CIPAttributeDINT(1371, 80));
            repoRecs.Add(new CIPAttributeDINT(1372, 1));
            repoRecs.Add(new CIPAttributeREAL(1374, 1f));
            repoRecs.Add(new CIPAttributeUSINT(1375, 0));
            repoRecs.Add(new CIPAttributeREAL(1376, 1f));
            repoRecs.Add(new CIPAttributeUSINT(1377, 0));
            repoRecs.Add(new CIPAttributeREAL(252, 4130.4165f));
            repoRecs.Add(new CIPAttributeREAL(253, 0.000505819f));
            repoRecs.Add(new CIPAttributeREAL(254, 20f));
            repoRecs.Add(new CIPAttributeREAL(109, 1f));
            repoRecs.Add(new CIPAttributeUSINT(111, 1));
            repoRecs.Add(new CIPAttributeUSINT(203, 0));
            repoRecs.Add(new CIPAttributeREAL(204, 1f));
            repoRecs.Add(new CIPAttributeREAL(553, 142.28346f));
            repoRecs.Add(new CIPAttributeUSINT(563, 0));
            repoRecs.Add(new CIPAttributeUSINT(805, 2));
            // The literal 302.95016f is written again for ID 838 below. The two lines are not
            // connected.
            repoRecs.Add(new CIPAttributeREAL(806, 302.95016f));
            repoRecs.Add(new CIPAttributeREAL(807, 0f));
            repoRecs.Add(new CIPAttributeREAL(809, 0.5f));
            repoRecs.Add(new CIPAttributeDWORD(108, 2));
            repoRecs.Add(new CIPAttributeUSINT(590, 0));
            repoRecs.Add(new CIPAttributeREAL(591, 0f));
            repoRecs.Add(new CIPAttributeREAL(592, 0f));
            repoRecs.Add(new CIPAttributeREAL(594, 0f));
            repoRecs.Add(new CIPAttributeREAL(608, 1f));
            repoRecs.Add(new CIPAttributeREAL(609, 0f));
            repoRecs.Add(new CIPAttributeUSINT(836, 0));
            repoRecs.Add(new CIPAttributeREAL(837, 4000f));
            repoRecs.Add(new CIPAttributeREAL(838, 302.95016f));
            repoRecs.Add(new CIPAttributeREAL(839, 5f));
            repoRecs.Add(new CIPAttributeREAL(617, 0f));
            repoRecs.Add(new CIPAttributeUSINT(765, 1));
            repoRecs.Add(new CIPAttributeREAL(255, 397f));
            repoRecs.Add(new CIPAttributeUSINT(618, 1));
            repoRecs.Add(new CIPAttributeUSINT(759, 0));
            repoRecs.Add(new CIPAttributeUSINT(766, 0));
            repoRecs.Add(new CIPAttributeUSINT(767, 0));
            repoRecs.Add(new CIPAttributeUSINT(589, 0));
            repoRecs.Add(new CIPAttributeREAL(1074, 1f));
            repoRecs.Add(new CIPAttributeREAL(1075, 1000f));
            repoRecs.Add(new CIPAttributeREAL(1076, 230f));
            repoRecs.Add(new CIPAttributeREAL(1077, 600f));
            repoRecs.Add(new CIPAttributeUSINT(1008, 0));
            repoRecs.Add(new CIPAttributeREAL(768, 11f));
            repoRecs.Add(new CIPAttributeREAL(769, 0.707f));
            repoRecs.Add(new CIPAttributeREAL(770, 0f));
            repoRecs.Add(new CIPAttributeREAL(771, 1f));
            repoRecs.Add(new CIPAttributeREAL(772, 0f));
            repoRecs.Add(new CIPAttributeREAL(773, 0.707f));
            repoRecs.Add(new CIPAttributeREAL(774, 0f));
            repoRecs.Add(new CIPAttributeREAL(775, 1f));
            repoRecs.Add(new CIPAttributeREAL(512, 0f));
            repoRecs.Add(new CIPAttributeREAL(513, 0f));
            repoRecs.Add(new CIPAttributeREAL(514, 0f));
            // IDs 852 to 863 repeat the three-value run 0.707f, 0f, 1f four times as separate Add
            // calls, so each ID keeps its own literal.
            repoRecs.Add(new CIPAttributeREAL(852, 0.707f));
            repoRecs.Add(new CIPAttributeREAL(853, 0f));
            repoRecs.Add(new CIPAttributeREAL(854, 1f));
            repoRecs.Add(new CIPAttributeREAL(855, 0.707f));
            repoRecs.Add(new CIPAttributeREAL(856, 0f));
            repoRecs.Add(new CIPAttributeREAL(857, 1f));
            repoRecs.Add(new CIPAttributeREAL(858, 0.707f));
            repoRecs.Add(new CIPAttributeREAL(859, 0f));
            repoRecs.Add(new CIPAttributeREAL(860, 1f));
            repoRecs.Add(new CIPAttributeREAL(861, 0.707f));
            repoRecs.Add(new CIPAttributeREAL(862, 0f));
            repoRecs.Add(new CIPAttributeREAL(863, 1f));
            repoRecs.Add(new CIPAttributeUSINT(845, 4));
            repoRecs.Add(new CIPAttributeREAL(846, 0.1f));
            repoRecs.Add(new CIPAttributeREAL(847, 151.47508f));
            repoRecs.Add(new CIPAttributeREAL(848, 0.707f));
            repoRecs.Add(new CIPAttributeREAL(849, 0.707f));
            repoRecs.Add(new CIPAttributeREAL(1018, 0f));
            repoRecs.Add(new CIPAttributeREAL(819, 90f));
            repoRecs.Add(new CIPAttributeREAL(820, 100f));
            repoRecs.Add(new CIPAttributeREAL(821, 1f));
            repoRecs.Add(new CIPAttributeREAL(822, 0f));
            repoRecs.Add(new CIPAttributeREAL(823, 0f));
            repoRecs.Add(new CIPAttributeREAL(865, 0f));
            repoRecs.Add(new CIPAttributeREAL(866, 0.707f));
            repoRecs.Add(new CIPAttributeREAL(867, 0f));
            repoRecs.Add(new CIPAttributeREAL(868, 1f));
            // ID 77 is the last attribute added, so it is the final element of the array passed to
            // the record.
            repoRecs.Add(new CIPAttributeUSINT(77, 1));

            // The constructor takes moduleId, mdrive, atype and aversion in that order, which is
            // not the order the locals are declared in. Because mdrive and atype are both strings,
            // swapping them would still compile but put each value in the other's place. ToArray
            // copies the list into a new array here, so the list itself is not kept.
            return new AxisRepositoryRecord(moduleId, mdrive, atype, aversion, accBits, repoRecs.ToArray());
        }
    }
}
