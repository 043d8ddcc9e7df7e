/*
 * Builds one fixed parameter record for a single axis device from literals only: a catalog name, a
 * version, a device code, a length value, four access-bit masks and an ordered list of typed
 * attribute values. The method takes no input and reads no shared state. Each call allocates new
 * arrays, a new list and a new record, so two calls never hand back the same objects. The four int
 * arrays are wrapped in an AccessBits object, and the attributes are gathered in a List and turned
 * into an array. Both are then passed with the scalar values to the AxisRepositoryRecord
 * constructor, and being private and static inside a partial class, the method is reachable only
 * from the class's other parts.
 */
using System.Collections.Generic;

namespace ApplicationParameterManagement
{
    public partial class SolrenexPAL180310 : ARepositoryTable
    {
        #region Get Methods

        /// <summary>
        /// The method name repeats the catalog suffix, the version, the device code and the value
        /// 13 used below, but nothing links the name to those values. Editing any of them leaves
        /// the name stale unless it is renamed by hand.
        /// </summary>
        private static IRepositoryRecord Get_Solrenex_PAL180_310_J3_V1_2198_S086_ERS3_13()
        {
            // Catalog and device code are both strings and reach the constructor by position only,
            // so their order at the return statement is the only thing keeping them apart.
            string catalog = "Solrenex_PAL180_310_J3";

            int version = 1;

            // The record gets this hyphenated string as written; the underscore form in the method
            // name has no effect on it.
            string deviceCode = "2198-S086-ERS3";

            // Passed as the first constructor argument. This method never checks it against the
            // mask arrays, which hold five and twenty ints.
            int lengthOfAccessBits = 13;

            // Each int is a 32-bit two's-complement word, so a negative literal simply means its
            // top bit is set. The read and write masks both have five words.
            int[] bitsToRead = { 6687, 33560064, 1024, 536741248, 926 };

            // Like the read mask, this ends in a zero word, which sets no bits at all.
            int[] bitsToWrite = { -134217729, 822058943, -268435969, 28671, 0 };

            // Twenty words, the last four zero. Here -1 stands for a word with all 32 bits set,
            // and 0 for one with none set.
            int[] bitsRequireChangeConfig = { -1073741822, 1047679, -83738752, 536856831, 67633792, -564133888, -1914560537, 1056968450, -16266776, -1, -33554433, 14, -512, -1, -1, 7, 0, 0, 0, 0 };

            // Twenty words, the same length as the change-config mask; the last nine are zero.
            int[] bitsRequireServoOff = { 229488, -8652946, -739245965, 1182080, 260046992, 42863, 7936, 805562363, 1327112, 1048400, 2082815, 0, 0, 0, 0, 0, 0, 0, 0, 0 };

            // All four parameters are int[], so swapping two arguments would still compile. The
            // order read, write, change-config, servo-off must match the AccessBits constructor.
            AccessBits accessBits = new AccessBits(bitsToRead, bitsToWrite, bitsRequireChangeConfig, bitsRequireServoOff);

            // The list is only a builder. Its order is kept by ToArray at the return, so the order
            // of the Add calls below is the order of the record's attributes.
            List<ICIPAttribute> ciPAttributes = new List<ICIPAttribute>();

            // Each call pairs an integer attribute ID with a value, and the class chosen fixes the
            // value's type. The same digits become different attributes depending on that class,
            // as with 1000f as REAL for ID 82 versus 1000000 as DINT for ID 84. IDs are not
            // sorted, and each ID appears once in this list.
            ciPAttributes.Add(new CIPAttributeUSINT(30,2));
            ciPAttributes.Add(new CIPAttributeUSINT(31,2));
            ciPAttributes.Add(new CIPAttributeUSINT(1313,0));
            ciPAttributes.Add(new CIPAttributeSTRING(251,"<none>"));
            ciPAttributes.Add(new CIPAttributeUSINT(1413,8));
            ciPAttributes.Add(new CIPAttributeUSINT(1315,1));
            ciPAttributes.Add(new CIPAttributeUSINT(45,0));
            ciPAttributes.Add(new CIPAttributeREAL(82,1000f));
            ciPAttributes.Add(new CIPAttributeSTRING(80,"Deg"));
            ciPAttributes.Add(new CIPAttributeREAL(81,0.25f));
            ciPAttributes.Add(new CIPAttributeDINT(84,1000000));
            ciPAttributes.Add(new CIPAttributeUSINT(85,1));
            ciPAttributes.Add(new CIPAttributeUSINT(86,1));
            ciPAttributes.Add(new CIPAttributeUSINT(87,0));
            ciPAttributes.Add(new CIPAttributeDWORD(88,0));
            ciPAttributes.Add(new CIPAttributeREAL(89,90f));
            ciPAttributes.Add(new CIPAttributeREAL(90,0f));
            ciPAttributes.Add(new CIPAttributeREAL(112,0f));
            ciPAttributes.Add(new CIPAttributeREAL(113,0f));
            ciPAttributes.Add(new CIPAttributeREAL(114,137f));
            ciPAttributes.Add(new CIPAttributeREAL(115,764f));
            ciPAttributes.Add(new CIPAttributeREAL(116,764f));
            ciPAttributes.Add(new CIPAttributeUSINT(117,1));
            ciPAttributes.Add(new CIPAttributeDWORD(21,1));
            ciPAttributes.Add(new CIPAttributeREAL(22,0.1f));
            ciPAttributes.Add(new CIPAttributeREAL(215,100f));
            ciPAttributes.Add(new CIPAttributeREAL(216,100f));
            ciPAttributes.Add(new CIPAttributeREAL(227,2.678456f));
            ciPAttributes.Add(new CIPAttributeREAL(228,0.01797008f));
            ciPAttributes.Add(new CIPAttributeREAL(231,0f));
            ciPAttributes.Add(new CIPAttributeREAL(232,0f));
            ciPAttributes.Add(new CIPAttributeREAL(421,0f));
            ciPAttributes.Add(new CIPAttributeREAL(423,0f));
            ciPAttributes.Add(new CIPAttributeREAL(193,10f));
            ciPAttributes.Add(new CIPAttributeREAL(194,25f));
            ciPAttributes.Add(new CIPAttributeREAL(195,100f));
            ciPAttributes.Add(new CIPAttributeREAL(196,1f));
            // This literal has more digits than a float can hold, so the value stored is the
            // nearest float, not the exact decimal shown. The same applies to other long literals
            // in this list.
            ciPAttributes.Add(new CIPAttributeREAL(200,0.00051753776f));
            ciPAttributes.Add(new CIPAttributeREAL(197,19.22021f));
            ciPAttributes.Add(new CIPAttributeREAL(198,76.88084f));
            ciPAttributes.Add(new CIPAttributeREAL(321,0f));
            // IDs 325 and 326 carry the same magnitude with opposite signs, and so do 332 and 333.
            // Each is a separate literal, so changing one leaves the other as it was.
            ciPAttributes.Add(new CIPAttributeREAL(325,323.46143f));
            ciPAttributes.Add(new CIPAttributeREAL(326,-323.46143f));
            ciPAttributes.Add(new CIPAttributeREAL(327,145.55763f));
            ciPAttributes.Add(new CIPAttributeREAL(329,1.6173071f));
            ciPAttributes.Add(new CIPAttributeREAL(332,211.97571f));
            ciPAttributes.Add(new CIPAttributeREAL(333,-211.97571f));
            ciPAttributes.Add(new CIPAttributeREAL(334,190.77814f));
            ciPAttributes.Add(new CIPAttributeREAL(337,211.97571f));
            ciPAttributes.Add(new CIPAttributeREAL(338,1f));
            ciPAttributes.Add(new CIPAttributeREAL(352,0f));
            ciPAttributes.Add(new CIPAttributeWORD(356,2));
            ciPAttributes.Add(new CIPAttributeREAL(118,4247f));
            ciPAttributes.Add(new CIPAttributeREAL(119,4247f));
            ciPAttributes.Add(new CIPAttributeDWORD(120,7));
            ciPAttributes.Add(new CIPAttributeREAL(44,1f));
            ciPAttributes.Add(new CIPAttributeREAL(485,2183.3184f));
            ciPAttributes.Add(new CIPAttributeREAL(486,2183.3184f));
            ciPAttributes.Add(new CIPAttributeREAL(442,1f));
            ciPAttributes.Add(new CIPAttributeREAL(445,0f));
            ciPAttributes.Add(new CIPAttributeBYTE(446,0));
            ciPAttributes.Add(new CIPAttributeREAL(465,4.5197988f));
            ciPAttributes.Add(new CIPAttributeREAL(466,0.01f));
            ciPAttributes.Add(new CIPAttributeBYTE(467,0));
            ciPAttributes.Add(new CIPAttributeREAL(471,1.6173071f));
            ciPAttributes.Add(new CIPAttributeREAL(496,0.34893858f));
            ciPAttributes.Add(new CIPAttributeREAL(502,1000f));
            ciPAttributes.Add(new CIPAttributeREAL(503,0f));
            ciPAttributes.Add(new CIPAttributeREAL(506,1000000f));
            ciPAttributes.Add(new CIPAttributeREAL(508,200f));
            ciPAttributes.Add(new CIPAttributeREAL(509,0f));
            ciPAttributes.Add(new CIPAttributeREAL(510,10f));
            ciPAttributes.Add(new CIPAttributeREAL(511,0f));
            ciPAttributes.Add(new CIPAttributeREAL(525,0f));
            ciPAttributes.Add(new CIPAttributeREAL(527,0f));
            ciPAttributes.Add(new CIPAttributeREAL(554,1000f));
            ciPAttributes.Add(new CIPAttributeUSINT(610,1));
            ciPAttributes.Add(new CIPAttributeUSINT(614,0));
            ciPAttributes.Add(new CIPAttributeREAL(615,0.18f));
            ciPAttributes.Add(new CIPAttributeREAL(616,0.025f));
            ciPAttributes.Add(new CIPAttributeREAL(628,0f));
            ciPAttributes.Add(new CIPAttributeREAL(636,0f));
            ciPAttributes.Add(new CIPAttributeUSINT(647,0));
            ciPAttributes.Add(new CIPAttributeUSINT(646,0));
            // The byte array is passed exactly as written, and its length comes from the
            // initializer because no size is given. Editing, adding or removing entries changes
            // only this attribute's value.
            ciPAttributes.Add(new CIPAttributeUINTLENGTH_BYTEARRAY(672,
                new byte[]{255,255,4,4,2,4,255,4,2,2,4,4,255,4,2,255,4,255,255,255,255,255,2,255,255,255,255,4,255,255,255,255,2,4,2,4,255,2,4,255,2,4,255,4,2,4,2,4,255,2,2,2,255,255,2,1,2,2,255,255,255,2,255,255}
            ));
            // Another inline byte array, built fresh on each call like the one before it.
            ciPAttributes.Add(new CIPAttributeUINTLENGTH_BYTEARRAY(908,
                new byte[]{255,4,2,255,255,4,1,4,255,255,255,255,255,255,255,255,255,255,255,255,255,255,255,255,255,255,4,255,4,255,255,255,255,255,255,255,255,255,255,255,255,255,255,255,255,255,255,255,255,255,255,255,255,255,255,255,255,255,255,255,255,255,255,255}
            ));
            ciPAttributes.Add(new CIPAttributeREAL(695,120f));
            ciPAttributes.Add(new CIPAttributeREAL(697,110f));
            ciPAttributes.Add(new CIPAttributeREAL(699,110f));
            ciPAttributes.Add(new CIPAttributeREAL(781,0f));
            ciPAttributes.Add(new CIPAttributeREAL(782,0f));
            ciPAttributes.Add(new CIPAttributeREAL(790,0f));
            ciPAttributes.Add(new CIPAttributeREAL(825,0f));
            ciPAttributes.Add(new CIPAttributeREAL(827,0f));
            ciPAttributes.Add(new CIPAttributeREAL(828,1f));
            ciPAttributes.Add(new CIPAttributeREAL(562,100f));
            ciPAttributes.Add(new CIPAttributeUDINT(1314,5756));
            ciPAttributes.Add(new CIPAttributeUSINT(1316,0));
            ciPAttributes.Add(new CIPAttributeUSINT(1317,0));
            ciPAttributes.Add(new CIPAttributeREAL(1318,400f));
            ciPAttributes.Add(new CIPAttributeREAL(1319,18.12f));
            ciPAttributes.Add(new CIPAttributeREAL(1320,38.41f));
            ciPAttributes.Add(new CIPAttributeREAL(1321,9.686578f));
            ciPAttributes.Add(new CIPAttributeREAL(1322,100f));
            ciPAttributes.Add(new CIPAttributeUSINT(1323,0));
            ciPAttributes.Add(new CIPAttributeREAL(1324,150f));
            ciPAttributes.Add(new CIPAttributeREAL(1325,70f));
            ciPAttributes.Add(new CIPAttributeREAL(1326,1f));
            ciPAttributes.Add(new CIPAttributeREAL(1327,0.29f));
            ciPAttributes.Add(new CIPAttributeREAL(1328,0.00384f));
            ciPAttributes.Add(new CIPAttributeUINT(1329,6));
            ciPAttributes.Add(new CIPAttributeREAL(1330,0.013897f));
            ciPAttributes.Add(new CIPAttributeREAL(1331,5400f));
            ciPAttributes.Add(new CIPAttributeREAL(1332,5400f));
            ciPAttributes.Add(new CIPAttributeREAL(1339,25f));
            ciPAttributes.Add(new CIPAttributeREAL(1340,1.381f));
            ciPAttributes.Add(new CIPAttributeREAL(1341,83.432884f));
            ciPAttributes.Add(new CIPAttributeUSINT(1411,0));
            ciPAttributes.Add(new CIPAttributeUSINT(1414,0));
            ciPAttributes.Add(new CIPAttributeUSINT(1415,1));
            ciPAttributes.Add(new CIPAttributeUDINT(1416,524288));
            ciPAttributes.Add(new CIPAttributeUDINT(1417,1));
            ciPAttributes.Add(new CIPAttributeUDINT(1418,1));
            ciPAttributes.Add(new CIPAttributeREAL(1434,13581.222f));
            ciPAttributes.Add(new CIPAttributeREAL(1435,0f));
            // Eight floats, all 100f. The array length is part of the value, so adding or dropping
            // an entry changes what the attribute holds, not just one element.
            ciPAttributes.Add(new CIPAttributeUINTLENGTH_REALARRAY(2310,
                new float[]{100f,100f,100f,100f,100f,100f,100f,100f}
            ));
            ciPAttributes.Add(new CIPAttributeUINT(2403,1));
            ciPAttributes.Add(new CIPAttributeUINT(2404,1));
            // IDs 46 and 47 both use the ushort-array class. ID 47 keeps it even with a single
            // entry rather than switching to CIPAttributeUINT, so its value stays an array.
            ciPAttributes.Add(new CIPAttributeUINTLENGTH_UINTARRAY(46,
                new ushort[]{520,259,131,1402,493,494,135}
            ));
            ciPAttributes.Add(new CIPAttributeUINTLENGTH_UINTARRAY(47,
                new ushort[]{491}
            ));
            ciPAttributes.Add(new CIPAttributeUSINT(70,0));
            ciPAttributes.Add(new CIPAttributeUSINT(1370,2));
            ciPAttributes.Add(new CIPAttributeUSINT(1373,0));
            ciPAttributes.Add(new CIPAttributeUSINT(71,1));
            ciPAttributes.Add(new CIPAttributeREAL(72,360f));
            ciPAttributes.Add(new CIPAttributeREAL(73,1f));
            ciPAttributes.Add(new CIPAttributeREAL(74,1f));
            ciPAttributes.Add(new CIPAttributeREAL(75,1f));
            ciPAttributes.Add(new CIPAttributeREAL(76,360f));
            ciPAttributes.Add(new CIPAttributeDINT(78,360000));
            ciPAttributes.Add(new CIPAttributeUSINT(79,1));
            ciPAttributes.Add(new CIPAttributeREAL(170,0f));
            ciPAttributes.Add(new CIPAttributeREAL(171,0f));
            ciPAttributes.Add(new CIPAttributeREAL(187,0f));
            ciPAttributes.Add(new CIPAttributeREAL(188,0f));
            // Repeats the 0.013897f given to ID 1330; the two are independent literals and must be
            // edited together if they are meant to match.
            ciPAttributes.Add(new CIPAttributeREAL(206,0.013897f));
            ciPAttributes.Add(new CIPAttributeUSINT(190,0));
            ciPAttributes.Add(new CIPAttributeUSINT(191,2));
            ciPAttributes.Add(new CIPAttributeUSINT(201,0));
            ciPAttributes.Add(new CIPAttributeUSINT(202,1));
            ciPAttributes.Add(new CIPAttributeUSINT(250,2));
            ciPAttributes.Add(new CIPAttributeREAL(498,0f));
            ciPAttributes.Add(new CIPAttributeREAL(499,0f));
            ciPAttributes.Add(new CIPAttributeREAL(500,0f));
            ciPAttributes.Add(new CIPAttributeREAL(441,10f));
            // Repeats the value of ID 198, just as ID 169 below repeats ID 197. Nothing derives
            // one from the other.
            ciPAttributes.Add(new CIPAttributeREAL(461,76.88084f));
            ciPAttributes.Add(new CIPAttributeREAL(462,0f));
            ciPAttributes.Add(new CIPAttributeUDINT(706,1));
            ciPAttributes.Add(new CIPAttributeREAL(707,100f));
            ciPAttributes.Add(new CIPAttributeUDINT(708,4));
            ciPAttributes.Add(new CIPAttributeUINTLENGTH_BYTEARRAY(29,
                new byte[]{255,2,2,255,255,255,255,255,255,255,255,255,255,255,255,255,255,255,255,255,255,255,255,255,255,255,255,255,255,255,255,255}
            ));
            ciPAttributes.Add(new CIPAttributeUSINT(92,0));
            ciPAttributes.Add(new CIPAttributeREAL(205,0f));
            ciPAttributes.Add(new CIPAttributeREAL(186,0f));
            ciPAttributes.Add(new CIPAttributeREAL(93,208f));
            ciPAttributes.Add(new CIPAttributeREAL(94,68f));
            ciPAttributes.Add(new CIPAttributeWORD(189,323));
            ciPAttributes.Add(new CIPAttributeREAL(561,0f));
            ciPAttributes.Add(new CIPAttributeREAL(169,19.22021f));
            ciPAttributes.Add(new CIPAttributeREAL(469,0f));
            // ID 1371 and ID 1372 are DINT, so they take plain integer literals. Writing them with
            // an f suffix would not compile against an int parameter.
            ciPAttributes.Add(new CIPAttributeDINT(1371,200333));
            ciPAttributes.Add(new CIPAttributeDINT(1372,1000));
            ciPAttributes.Add(new CIPAttributeREAL(1374,1f));
            ciPAttributes.Add(new CIPAttributeUSINT(1375,0));
            ciPAttributes.Add(new CIPAttributeREAL(1376,1f));
            ciPAttributes.Add(new CIPAttributeUSINT(1377,0));
            ciPAttributes.Add(new CIPAttributeREAL(252,286.58337f));
            ciPAttributes.Add(new CIPAttributeREAL(253,0.000505819f));
            ciPAttributes.Add(new CIPAttributeREAL(254,57f));
            ciPAttributes.Add(new CIPAttributeREAL(109,1f));
            ciPAttributes.Add(new CIPAttributeUSINT(111,1));
            ciPAttributes.Add(new CIPAttributeUSINT(203,0));
            ciPAttributes.Add(new CIPAttributeREAL(204,1f));
            // The same 211.97571f literal appears for IDs 332, 337 and 553, each written out
            // separately.
            ciPAttributes.Add(new CIPAttributeREAL(553,211.97571f));
            ciPAttributes.Add(new CIPAttributeUSINT(563,0));
            ciPAttributes.Add(new CIPAttributeUSINT(805,2));
            ciPAttributes.Add(new CIPAttributeREAL(806,100f));
            ciPAttributes.Add(new CIPAttributeREAL(807,0f));
            ciPAttributes.Add(new CIPAttributeREAL(809,0.5f));
            ciPAttributes.Add(new CIPAttributeDWORD(108,2));
            ciPAttributes.Add(new CIPAttributeUSINT(590,0));
            ciPAttributes.Add(new CIPAttributeREAL(591,100f));
            ciPAttributes.Add(new CIPAttributeREAL(592,50f));
            ciPAttributes.Add(new CIPAttributeREAL(594,0.10782047f));
            ciPAttributes.Add(new CIPAttributeREAL(608,1f));
            ciPAttributes.Add(new CIPAttributeREAL(609,0f));
            ciPAttributes.Add(new CIPAttributeUSINT(836,1));
            ciPAttributes.Add(new CIPAttributeREAL(837,4000f));
            ciPAttributes.Add(new CIPAttributeREAL(838,360f));
            ciPAttributes.Add(new CIPAttributeREAL(839,5f));
            ciPAttributes.Add(new CIPAttributeREAL(617,0f));
            ciPAttributes.Add(new CIPAttributeUSINT(765,1));
            ciPAttributes.Add(new CIPAttributeREAL(255,730f));
            ciPAttributes.Add(new CIPAttributeUSINT(618,1));
            ciPAttributes.Add(new CIPAttributeUSINT(759,0));
            ciPAttributes.Add(new CIPAttributeUSINT(766,0));
            ciPAttributes.Add(new CIPAttributeUSINT(767,0));
            ciPAttributes.Add(new CIPAttributeUSINT(589,1));
            // IDs 1074 to 1077 are consecutive REALs added in ascending order. The list as a whole
            // does not rely on that, since order here only sets array position.
            ciPAttributes.Add(new CIPAttributeREAL(1074,1f));
            ciPAttributes.Add(new CIPAttributeREAL(1075,1000f));
            ciPAttributes.Add(new CIPAttributeREAL(1076,460f));
            ciPAttributes.Add(new CIPAttributeREAL(1077,600f));
            ciPAttributes.Add(new CIPAttributeUSINT(1008,0));
            ciPAttributes.Add(new CIPAttributeREAL(768,6f));
            ciPAttributes.Add(new CIPAttributeREAL(769,0.707f));
            ciPAttributes.Add(new CIPAttributeREAL(770,0f));
            ciPAttributes.Add(new CIPAttributeREAL(771,1f));
            ciPAttributes.Add(new CIPAttributeREAL(772,9f));
            ciPAttributes.Add(new CIPAttributeREAL(773,0.707f));
            ciPAttributes.Add(new CIPAttributeREAL(774,0f));
            ciPAttributes.Add(new CIPAttributeREAL(775,1f));
            ciPAttributes.Add(new CIPAttributeREAL(512,0f));
            ciPAttributes.Add(new CIPAttributeREAL(513,0f));
            ciPAttributes.Add(new CIPAttributeREAL(514,0f));
            // IDs 852 to 863 repeat the same three values in groups of three. Each is its own Add,
            // so changing one group does not affect the others.
            ciPAttributes.Add(new CIPAttributeREAL(852,0.707f));
            ciPAttributes.Add(new CIPAttributeREAL(853,0f));
            ciPAttributes.Add(new CIPAttributeREAL(854,1f));
            ciPAttributes.Add(new CIPAttributeREAL(855,0.707f));
            ciPAttributes.Add(new CIPAttributeREAL(856,0f));
            ciPAttributes.Add(new CIPAttributeREAL(857,1f));
            ciPAttributes.Add(new CIPAttributeREAL(858,0.707f));
            ciPAttributes.Add(new CIPAttributeREAL(859,0f));
            ciPAttributes.Add(new CIPAttributeREAL(860,1f));
            ciPAttributes.Add(new CIPAttributeREAL(861,0.707f));
            ciPAttributes.Add(new CIPAttributeREAL(862,0f));
            ciPAttributes.Add(new CIPAttributeREAL(863,1f));
            ciPAttributes.Add(new CIPAttributeUSINT(845,4));
            ciPAttributes.Add(new CIPAttributeREAL(846,0.1f));
            ciPAttributes.Add(new CIPAttributeREAL(847,153.76167f));
            ciPAttributes.Add(new CIPAttributeREAL(848,0.707f));
            ciPAttributes.Add(new CIPAttributeREAL(849,0.707f));
            ciPAttributes.Add(new CIPAttributeREAL(1018,0f));
            ciPAttributes.Add(new CIPAttributeREAL(819,32.34614f));
            ciPAttributes.Add(new CIPAttributeREAL(820,100f));
            ciPAttributes.Add(new CIPAttributeREAL(821,1f));
            ciPAttributes.Add(new CIPAttributeREAL(822,0f));
            ciPAttributes.Add(new CIPAttributeREAL(823,0f));
            ciPAttributes.Add(new CIPAttributeREAL(865,0f));
            ciPAttributes.Add(new CIPAttributeREAL(866,0.707f));
            ciPAttributes.Add(new CIPAttributeREAL(867,0f));
            ciPAttributes.Add(new CIPAttributeREAL(868,1f));
            // ID 77 is added last, after IDs 78 and 79 appeared much earlier. It therefore ends up
            // as the final element of the attribute array.
            ciPAttributes.Add(new CIPAttributeUSINT(77,1));

            // The constructor takes length, device code, catalog, version, which is not the order
            // the locals are declared in. Because device code and catalog are both strings,
            // swapping them would compile and silently produce a wrong record. ToArray copies the
            // list contents at this point, and the list is not used afterwards.
            return new AxisRepositoryRecord(lengthOfAccessBits, deviceCode, catalog, version, accessBits, ciPAttributes.ToArray());
        }        

        #endregion
    }
}
