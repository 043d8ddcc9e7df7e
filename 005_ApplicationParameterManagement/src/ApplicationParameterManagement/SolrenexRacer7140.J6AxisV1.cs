/*
 * Builds one fixed repository record that describes an axis configuration for a single product
 * code, variant, drive type and firmware revision. The single static method packs four integer
 * bit-mask arrays into an AccessBits object. It then fills an ordered list of typed CIP attribute
 * objects, each pairing an integer with a literal value. Finally it hands the masks, the
 * attributes and the identifying constants to an AxisRepositoryRecord constructor. The short using
 * aliases choose which attribute class wraps each value, so the alias on an Add line fixes that
 * value's CIP data type.
 */
using System.Collections.Generic;

using RepRecord = ApplicationParameterManagement.AxisRepositoryRecord;
using PA = ApplicationParameterManagement.CIPAttributeREAL;
using PI = ApplicationParameterManagement.CIPAttributeDINT;
using PB = ApplicationParameterManagement.CIPAttributeBYTE;
using PW = ApplicationParameterManagement.CIPAttributeWORD;
using PD = ApplicationParameterManagement.CIPAttributeDWORD;
using PUI = ApplicationParameterManagement.CIPAttributeUINT;
using PTD = ApplicationParameterManagement.CIPAttributeUDINT;
using PAB = ApplicationParameterManagement.CIPAttributeUINTLENGTH_BYTEARRAY;
using PAI = ApplicationParameterManagement.CIPAttributeUINTLENGTH_UINTARRAY;
using PAA = ApplicationParameterManagement.CIPAttributeUINTLENGTH_REALARRAY;
using PS = ApplicationParameterManagement.CIPAttributeSTRING;

using PV = ApplicationParameterManagement.CIPAttributeUSINT;

namespace ApplicationParameterManagement
{
    public partial class SolrenexRacer7140 : ARepositoryTable
    {
        /// <summary>
        /// Every call allocates new arrays, a new list and a new record, and the result depends
        /// only on the literals below. The method name repeats the product code, variant, drive
        /// type and firmware revision held in the constants, so a change to one of those constants
        /// leaves the name out of step unless both are edited.
        /// </summary>
        private static IRepositoryRecord Get_Solrenex_Racer7_140_J6_V1_2198_D006_ERS3_13()
        {
            // These four constants identify the record; they are declared in a different order
            // from the one the record constructor takes at the end of the method.
            const string PRODUCT_CODE = "Solrenex_Racer7_140_J6";
            const int PRODUCT_VARIANT_CODE = 1;
            const string DRIVE_TYPE = "2198-D006-ERS3";
            const int FIRMWARE_REVISION = 13;

            // The desired and test masks hold five 32-bit words each, while the do-not-test and NV
            // RAM masks below hold twenty. All four go to AccessBits in the order desired, test,
            // do-not-test, NV RAM, so reordering those arguments would silently swap their roles.
            int[] desiredAccessBitsArray = new int[]{
                6687,
                33560064,
                1024,
                536741248,
                926,
            };

            // Negative literals here are ordinary C# ints whose top bit is set; in two's
            // complement -1 is a word with all 32 bits set and 0 a word with none. Changing a
            // single bit therefore means rewriting the whole signed value.
            int[] testAccessBitsArray = new int[]{
                -134217729,
                822058943,
                -268435969,
                28671,
                0,
            };

            // Twenty words; the four trailing zeros still count toward the length, so trimming
            // them would change the size of the array AccessBits receives.
            int[] doNotTestAccessBitsArray = new int[]{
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

            // Same twenty-word length as the do-not-test mask, with the last nine words zero.
            int[] nvRamBitsArray = new int[]{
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

            // The mask object is built before any attribute is added, but it is used only as an
            // argument at the end, so its position relative to the attribute list has no effect.
            AccessBits accessBits = new AccessBits(
                desiredAccessBitsArray,
                testAccessBitsArray,
                doNotTestAccessBitsArray,
                nvRamBitsArray);

            // Typing the list on the ICIPAttribute interface lets attributes of every alias share
            // it; insertion order is kept and carried into the array returned at the end.
            List<ICIPAttribute> attributeList = new List<ICIPAttribute>();

            // Entries are not sorted by their first argument: 1313 comes before 45, and 2310
            // before 46. The resulting array keeps this hand-written order rather than a numeric
            // one.
            attributeList.Add(new PV(30, 2));
            attributeList.Add(new PV(31, 2));
            attributeList.Add(new PV(1313, 0));
            attributeList.Add(new PS(251, "<none>"));
            attributeList.Add(new PV(1413, 8));
            attributeList.Add(new PV(1315, 1));
            attributeList.Add(new PV(45, 0));
            // Whole-number REAL values such as 1000 are written without a suffix, while fractional
            // ones carry the f suffix, which makes them float literals.
            attributeList.Add(new PA(82, 1000));
            attributeList.Add(new PS(80, "Degrees"));
            attributeList.Add(new PA(81, 0.25f));
            attributeList.Add(new PI(84, 1000000));
            attributeList.Add(new PV(85, 1));
            attributeList.Add(new PV(86, 1));
            attributeList.Add(new PV(87, 0));
            attributeList.Add(new PD(88, 0));
            attributeList.Add(new PA(89, 0));
            attributeList.Add(new PA(90, 0));
            attributeList.Add(new PA(112, 10));
            attributeList.Add(new PA(113, 1));
            attributeList.Add(new PA(114, 612));
            // 115 and 116 carry the same value, as do 118 and 119, 485 and 486, and 1331 and 1332
            // further down; editing one of a pair without the other makes them differ.
            attributeList.Add(new PA(115, 22320.44f));
            attributeList.Add(new PA(116, 22320.44f));
            attributeList.Add(new PV(117, 0));
            attributeList.Add(new PD(21, 1));
            attributeList.Add(new PA(22, 0.1f));
            attributeList.Add(new PA(215, 100));
            attributeList.Add(new PA(216, 100));
            attributeList.Add(new PA(227, 12.014069f));
            attributeList.Add(new PA(228, 0.072f));
            attributeList.Add(new PA(231, 0));
            attributeList.Add(new PA(232, 0));
            attributeList.Add(new PA(421, 0));
            attributeList.Add(new PA(423, 0));
            attributeList.Add(new PA(193, 30));
            attributeList.Add(new PA(194, 50));
            attributeList.Add(new PA(195, 100));
            attributeList.Add(new PA(196, 1));
            // Float literals keep only about seven significant digits, so extra digits typed into
            // small values like this one, or the 2.3e-05 at 1330 and 206, would be rounded away.
            attributeList.Add(new PA(200, 0.00052144396f));
            attributeList.Add(new PA(197, 19.076227f));
            attributeList.Add(new PA(198, 76.30491f));
            attributeList.Add(new PA(321, 0));
            // 325 and 326 hold 1080 and -1080, a value and its negation; 93 and 94 (2700 and
            // -2700) and 332 and 333 follow the same pattern.
            attributeList.Add(new PA(325, 1080));
            attributeList.Add(new PA(326, -1080));
            attributeList.Add(new PA(327, 648));
            attributeList.Add(new PA(329, 7.2f));
            // 185.50725 appears again at 337 and 553, and its negative at 333, so these entries
            // must be edited together to stay consistent.
            attributeList.Add(new PA(332, 185.50725f));
            attributeList.Add(new PA(333, -185.50725f));
            attributeList.Add(new PA(334, 166.95651f));
            attributeList.Add(new PA(337, 185.50725f));
            attributeList.Add(new PA(338, 1));
            attributeList.Add(new PA(352, 0));
            // PW selects the WORD attribute class, so this 2 is wrapped as a WORD rather than a
            // REAL even though its neighbours are REAL; 189 uses the same alias.
            attributeList.Add(new PW(356, 2));
            attributeList.Add(new PA(118, 814055.56f));
            attributeList.Add(new PA(119, 814055.56f));
            attributeList.Add(new PD(120, 7));
            attributeList.Add(new PA(44, 1));
            attributeList.Add(new PA(485, 63772.688f));
            attributeList.Add(new PA(486, 63772.688f));
            attributeList.Add(new PA(442, 1.9f));
            attributeList.Add(new PA(445, 0));
            attributeList.Add(new PB(446, 0));
            attributeList.Add(new PA(465, 133.0155f));
            attributeList.Add(new PA(466, 0.01f));
            attributeList.Add(new PB(467, 0));
            attributeList.Add(new PA(471, 7.2f));
            attributeList.Add(new PA(496, 0.041887905f));
            attributeList.Add(new PA(502, 1526.0981f));
            attributeList.Add(new PA(503, 0));
            attributeList.Add(new PA(506, 1000000));
            attributeList.Add(new PA(508, 200));
            attributeList.Add(new PA(509, 0));
            attributeList.Add(new PA(510, 10));
            attributeList.Add(new PA(511, 0));
            attributeList.Add(new PA(525, 0));
            attributeList.Add(new PA(527, 0));
            attributeList.Add(new PA(554, 1000));
            attributeList.Add(new PV(610, 1));
            attributeList.Add(new PV(614, 0));
            attributeList.Add(new PA(615, 0.03f));
            attributeList.Add(new PA(616, 0.015f));
            attributeList.Add(new PA(628, 0));
            attributeList.Add(new PA(636, 0));
            attributeList.Add(new PV(647, 0));
            attributeList.Add(new PV(646, 0));
            // A byte-array attribute of 64 entries that uses only the values 255, 4, 2 and 1.
            // Every literal must stay within 0 to 255, or the byte array will not compile.
            attributeList.Add(new PAB(672, new byte[]{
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
                255,
            }));
            // Also 64 entries, the same length as the array at 672. Apart from a few 4, 2 and 1
            // entries in the first half, every entry is 255.
            attributeList.Add(new PAB(908, new byte[]{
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
                255,
            }));
            attributeList.Add(new PA(695, 120));
            attributeList.Add(new PA(697, 110));
            attributeList.Add(new PA(699, 110));
            attributeList.Add(new PA(781, 0));
            attributeList.Add(new PA(782, 0));
            attributeList.Add(new PA(790, 0));
            attributeList.Add(new PA(825, 0));
            attributeList.Add(new PA(827, 0));
            attributeList.Add(new PA(828, 1));
            attributeList.Add(new PA(562, 100));
            // PTD selects the UDINT attribute class, CIP's unsigned 32-bit type, as used again at
            // 1416 to 1418, 706 and 708.
            attributeList.Add(new PTD(1314, 5762));
            attributeList.Add(new PV(1316, 0));
            attributeList.Add(new PV(1317, 0));
            attributeList.Add(new PA(1318, 400));
            attributeList.Add(new PA(1319, 0.69f));
            attributeList.Add(new PA(1320, 1.28f));
            attributeList.Add(new PA(1321, 0.18325958f));
            attributeList.Add(new PA(1322, 100));
            attributeList.Add(new PV(1323, 0));
            attributeList.Add(new PA(1324, 150));
            attributeList.Add(new PA(1325, 70));
            attributeList.Add(new PA(1326, 1));
            attributeList.Add(new PA(1327, 20.08f));
            attributeList.Add(new PA(1328, 0.0367f));
            attributeList.Add(new PUI(1329, 8));
            attributeList.Add(new PA(1330, 2.3e-05f));
            attributeList.Add(new PA(1331, 6000));
            attributeList.Add(new PA(1332, 6000));
            attributeList.Add(new PA(1339, 0.35f));
            attributeList.Add(new PA(1340, 0.5f));
            attributeList.Add(new PA(1341, 30.224287f));
            attributeList.Add(new PV(1411, 0));
            attributeList.Add(new PV(1414, 0));
            attributeList.Add(new PV(1415, 1));
            attributeList.Add(new PTD(1416, 524288));
            attributeList.Add(new PTD(1417, 1));
            attributeList.Add(new PTD(1418, 1));
            attributeList.Add(new PA(1434, 10185.915f));
            attributeList.Add(new PA(1435, 0));
            // A float-array attribute of eight entries, each 100.
            attributeList.Add(new PAA(2310, new float[]{
                100,
                100,
                100,
                100,
                100,
                100,
                100,
                100,
            }));
            attributeList.Add(new PUI(2403, 1));
            attributeList.Add(new PUI(2404, 1));
            // A ushort array of seven entries, so each literal must fit 0 to 65535. The entry at
            // 47 below uses the same alias with a single element, so an array attribute may hold
            // just one value.
            attributeList.Add(new PAI(46, new ushort[]{
                520,
                259,
                131,
                1402,
                493,
                494,
                135,
            }));
            attributeList.Add(new PAI(47, new ushort[]{
                491,
            }));
            attributeList.Add(new PV(70, 0));
            attributeList.Add(new PV(1370, 2));
            attributeList.Add(new PV(1373, 0));
            attributeList.Add(new PV(71, 0));
            // 72 holds 360 through the REAL alias, while 78 holds 360000 through PI, the DINT
            // alias. The two are therefore wrapped as float and integer attributes respectively.
            attributeList.Add(new PA(72, 360));
            attributeList.Add(new PA(73, 1));
            attributeList.Add(new PA(74, 1));
            attributeList.Add(new PA(75, 1));
            attributeList.Add(new PA(76, 1000));
            attributeList.Add(new PI(78, 360000));
            attributeList.Add(new PV(79, 0));
            attributeList.Add(new PA(170, 0));
            attributeList.Add(new PA(171, 0));
            attributeList.Add(new PA(187, 0));
            attributeList.Add(new PA(188, 0));
            attributeList.Add(new PA(206, 2.3e-05f));
            attributeList.Add(new PV(190, 0));
            attributeList.Add(new PV(191, 0));
            attributeList.Add(new PV(201, 1));
            attributeList.Add(new PV(202, 1));
            attributeList.Add(new PV(250, 2));
            attributeList.Add(new PA(498, 0));
            attributeList.Add(new PA(499, 0));
            attributeList.Add(new PA(500, 0));
            // 441 and 169 repeat the 19.076227 given at 197, and 461 repeats the 76.30491 at 198,
            // so these copies must be changed together.
            attributeList.Add(new PA(441, 19.076227f));
            attributeList.Add(new PA(461, 76.30491f));
            attributeList.Add(new PA(462, 0));
            attributeList.Add(new PTD(706, 1));
            attributeList.Add(new PA(707, 100));
            attributeList.Add(new PTD(708, 4));
            // A 32-entry byte array, half the length of those at 672 and 908; only its second and
            // third entries differ from 255.
            attributeList.Add(new PAB(29, new byte[]{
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
                255,
            }));
            attributeList.Add(new PV(92, 0));
            attributeList.Add(new PA(205, 0));
            attributeList.Add(new PA(186, 0));
            attributeList.Add(new PA(93, 2700));
            attributeList.Add(new PA(94, -2700));
            attributeList.Add(new PW(189, 323));
            attributeList.Add(new PA(561, 0));
            attributeList.Add(new PA(169, 19.076227f));
            attributeList.Add(new PA(469, 0));
            attributeList.Add(new PI(1371, 50));
            attributeList.Add(new PI(1372, 1));
            attributeList.Add(new PA(1374, 1));
            attributeList.Add(new PV(1375, 0));
            attributeList.Add(new PA(1376, 1));
            attributeList.Add(new PV(1377, 0));
            attributeList.Add(new PA(252, 2387.324f));
            attributeList.Add(new PA(253, 0.000505819f));
            attributeList.Add(new PA(254, 6.25f));
            attributeList.Add(new PA(109, 1));
            attributeList.Add(new PV(111, 1));
            attributeList.Add(new PV(203, 0));
            attributeList.Add(new PA(204, 1));
            attributeList.Add(new PA(553, 185.50725f));
            attributeList.Add(new PV(563, 0));
            attributeList.Add(new PV(805, 2));
            attributeList.Add(new PA(806, 305.21964f));
            attributeList.Add(new PA(807, 0));
            attributeList.Add(new PA(809, 0.5f));
            attributeList.Add(new PD(108, 2));
            attributeList.Add(new PV(590, 1));
            attributeList.Add(new PA(591, 100));
            attributeList.Add(new PA(592, 50));
            attributeList.Add(new PA(594, 21.6f));
            attributeList.Add(new PA(608, 1));
            attributeList.Add(new PA(609, 0));
            attributeList.Add(new PV(836, 1));
            attributeList.Add(new PA(837, 4000));
            attributeList.Add(new PA(838, 360));
            attributeList.Add(new PA(839, 5));
            attributeList.Add(new PA(617, 0));
            attributeList.Add(new PV(765, 1));
            attributeList.Add(new PA(255, 730));
            attributeList.Add(new PV(618, 1));
            attributeList.Add(new PV(759, 0));
            attributeList.Add(new PV(766, 0));
            attributeList.Add(new PV(767, 0));
            attributeList.Add(new PV(589, 1));
            attributeList.Add(new PA(1074, 1));
            attributeList.Add(new PA(1075, 1000));
            attributeList.Add(new PA(1076, 460));
            attributeList.Add(new PA(1077, 600));
            attributeList.Add(new PV(1008, 0));
            attributeList.Add(new PA(768, 11));
            attributeList.Add(new PA(769, 0.707f));
            attributeList.Add(new PA(770, 0));
            attributeList.Add(new PA(771, 1));
            attributeList.Add(new PA(772, 0));
            attributeList.Add(new PA(773, 0.707f));
            attributeList.Add(new PA(774, 0));
            attributeList.Add(new PA(775, 1));
            attributeList.Add(new PA(512, 0));
            attributeList.Add(new PA(513, 0));
            attributeList.Add(new PA(514, 0));
            // The triple 0.707, 0, 1 recurs at 769 to 771, 773 to 775, four times from 852 to 863,
            // and at 866 to 868. Changing that pattern means editing each group by hand.
            attributeList.Add(new PA(852, 0.707f));
            attributeList.Add(new PA(853, 0));
            attributeList.Add(new PA(854, 1));
            attributeList.Add(new PA(855, 0.707f));
            attributeList.Add(new PA(856, 0));
            attributeList.Add(new PA(857, 1));
            attributeList.Add(new PA(858, 0.707f));
            attributeList.Add(new PA(859, 0));
            attributeList.Add(new PA(860, 1));
            attributeList.Add(new PA(861, 0.707f));
            attributeList.Add(new PA(862, 0));
            attributeList.Add(new PA(863, 1));
            // PV selects the USINT class, CIP's 8-bit unsigned type, so this 4 is wrapped as a
            // small integer among REAL neighbours.
            attributeList.Add(new PV(845, 4));
            attributeList.Add(new PA(846, 0.1f));
            attributeList.Add(new PA(847, 152.60982f));
            attributeList.Add(new PA(848, 0.707f));
            attributeList.Add(new PA(849, 0.707f));
            attributeList.Add(new PA(1018, 0));
            attributeList.Add(new PA(819, 144));
            attributeList.Add(new PA(820, 100));
            attributeList.Add(new PA(821, 1));
            attributeList.Add(new PA(822, 0));
            attributeList.Add(new PA(823, 0));
            attributeList.Add(new PA(865, 0));
            attributeList.Add(new PA(866, 0.707f));
            attributeList.Add(new PA(867, 0));
            attributeList.Add(new PA(868, 1));
            // This is the last entry added, so it ends up last in the record's attribute array
            // even though 77 sits numerically among 70 to 79 above.
            attributeList.Add(new PV(77, 1));
            // ToArray produces an array with the list's length and order. The constructor takes
            // firmware revision, drive type, product code and variant in that order, unlike the
            // declaration order of the constants. Swapping the two int arguments or the two string
            // arguments would still compile but would mix up the record's identity.
            return new RepRecord(FIRMWARE_REVISION, DRIVE_TYPE, PRODUCT_CODE, PRODUCT_VARIANT_CODE, accessBits, attributeList.ToArray());
        }
    }
}
