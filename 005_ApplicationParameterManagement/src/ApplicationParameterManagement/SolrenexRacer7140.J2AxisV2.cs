/*
 * Builds one axis repository record from hard-coded data and hands it back to the caller. Four
 * integer arrays are bundled into an AccessBits object. A long list of typed attribute objects,
 * each pairing a numeric id with a default value, is built in order. Both go to the
 * AxisRepositoryRecord constructor together with a numeric identifier, a catalog string, a name
 * and a version number. The method keeps no state between calls, so every call builds new masks,
 * attributes and record.
 */
using System.Collections.Generic;

namespace ApplicationParameterManagement
{
    public partial class SolrenexRacer7140 : ARepositoryTable
    {
        /// <summary>
        /// Each call builds a new record, since nothing is cached in a field, so every caller gets
        /// its own AccessBits, attribute objects and array. Being private and static, the method
        /// can be called only from members of this partial class and needs no instance. The
        /// trailing 13 in the method name matches the first argument passed to AxisRepositoryRecord
        /// in the return statement.
        /// </summary>
        private static IRepositoryRecord Get_Solrenex_Racer7_140_J2_V2_2198_D020_ERS3_13()
        {
            // Each int holds 32 bits, so these five entries give 160 bit positions;
            // writeOnMotionMask below has the same length. How a bit maps to an attribute is
            // decided inside AccessBits, so check that mapping there before setting or clearing
            // bits here when an attribute is added.
            int[] accessMask = { 6687, 33560064, 1024, 536741248, 926};
            // Negative literals are ints with bit 31 set, stored in two's complement. For example
            // -1 sets all 32 bits and 0 sets none, so the final 0 here leaves its whole 32-bit
            // block clear.
            int[] writeOnMotionMask = { -134217729,
										822058943,
										-268435969,
										28671,
										0};
            // Twenty entries, four times the length of the first two masks, giving 640 bit
            // positions. The -1 entries have every bit set, and the last four zeros leave 128 bits
            // clear. Dropping those zeros instead of keeping them would change the array length
            // that AccessBits receives.
            int[] allowedValueMask = { -1073741822,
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
										0};
            // Also twenty entries, the same length as allowedValueMask; only the first eleven are
            // non-zero and the last nine are zero. Entries are positional, so inserting or
            // removing one shifts every later 32-bit block.
            int[] hideMask = { 229488,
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
               0};
            // The four arrays are passed by position: access, write-on-motion, allowed-value,
            // hide. All four have the same int[] type, so swapping two arguments still compiles
            // and would only show up as wrong bits at run time.
            AccessBits accessBits = new AccessBits(accessMask, writeOnMotionMask, allowedValueMask, hideMask);

            // A List lets entries be appended one at a time and keeps their insertion order, which
            // ToArray in the return statement carries over unchanged. The order is not sorted by
            // id (30 comes first and 77 last), and nothing in this method checks ids for
            // duplicates.
            var attributeCollection = new List<ICIPAttribute>();
            // Each constructor takes the attribute id first and its default value second, and the
            // trailing comment repeats that id. The class name picks the CIP data type, so
            // changing an attribute's type means changing the class, not just the literal.
            attributeCollection.Add(new CIPAttributeUSINT(30,2)); //30
            attributeCollection.Add(new CIPAttributeUSINT(31,2)); //31
            attributeCollection.Add(new CIPAttributeUSINT(1313,0)); //1313
            attributeCollection.Add(new CIPAttributeSTRING(251,"<none>")); //251
            attributeCollection.Add(new CIPAttributeUSINT(1413,8)); //1413
            attributeCollection.Add(new CIPAttributeUSINT(1315,1)); //1315
            attributeCollection.Add(new CIPAttributeUSINT(45,0)); //45
            // REAL defaults written as whole numbers, such as 1000 here, are int literals that C#
            // converts implicitly to the constructor's parameter type.
            attributeCollection.Add(new CIPAttributeREAL(82,1000)); //82
            attributeCollection.Add(new CIPAttributeSTRING(80,"Degrees")); //80
            attributeCollection.Add(new CIPAttributeREAL(81,0.25f)); //81
            attributeCollection.Add(new CIPAttributeDINT(84,1000000)); //84
            attributeCollection.Add(new CIPAttributeUSINT(85,0)); //85
            attributeCollection.Add(new CIPAttributeUSINT(86,1)); //86
            attributeCollection.Add(new CIPAttributeUSINT(87,0)); //87
            attributeCollection.Add(new CIPAttributeDWORD(88,0)); //88
            attributeCollection.Add(new CIPAttributeREAL(89,0)); //89
            attributeCollection.Add(new CIPAttributeREAL(90,0)); //90
            attributeCollection.Add(new CIPAttributeREAL(112,10)); //112
            attributeCollection.Add(new CIPAttributeREAL(113,1)); //113
            attributeCollection.Add(new CIPAttributeREAL(114,331.807220458984f)); //114
            // 115 and 116 hold the same value, as do 118 and 119, 485 and 486, and 1331 and 1332.
            // Each is a separate literal, so editing one leaves its partner unchanged.
            attributeCollection.Add(new CIPAttributeREAL(115,8589.69140625f)); //115
            attributeCollection.Add(new CIPAttributeREAL(116,8589.69140625f)); //116
            attributeCollection.Add(new CIPAttributeUSINT(117,0)); //117
            attributeCollection.Add(new CIPAttributeDWORD(21,1)); //21
            // A float literal keeps only single precision, so 0.100000001490116f rounds to the
            // same float as 0.1f; the extra digits are the decimal expansion of that float. 1320
            // and 1327 further down are written the same way.
            attributeCollection.Add(new CIPAttributeREAL(22,0.100000001490116f)); //22
            attributeCollection.Add(new CIPAttributeREAL(215,100)); //215
            attributeCollection.Add(new CIPAttributeREAL(216,100)); //216
            attributeCollection.Add(new CIPAttributeREAL(227,6.51365137100219f)); //227
            attributeCollection.Add(new CIPAttributeREAL(228,0.04337349f)); //228
            attributeCollection.Add(new CIPAttributeREAL(231,0)); //231
            attributeCollection.Add(new CIPAttributeREAL(232,0)); //232
            attributeCollection.Add(new CIPAttributeREAL(421,0)); //421
            attributeCollection.Add(new CIPAttributeREAL(423,0)); //423
            attributeCollection.Add(new CIPAttributeREAL(193,30)); //193
            attributeCollection.Add(new CIPAttributeREAL(194,50)); //194
            attributeCollection.Add(new CIPAttributeREAL(195,100)); //195
            attributeCollection.Add(new CIPAttributeREAL(196,1)); //196
            attributeCollection.Add(new CIPAttributeREAL(200,0.000521443949546665f)); //200
            attributeCollection.Add(new CIPAttributeREAL(197,19.0762271881104f)); //197
            attributeCollection.Add(new CIPAttributeREAL(198,76.3049087524414f)); //198
            attributeCollection.Add(new CIPAttributeREAL(321,0)); //321
            attributeCollection.Add(new CIPAttributeREAL(325,650.602355957031f)); //325
            // 326 is the negative of 325, and 333 is the negative of 332 (200 and -200). Each sign
            // is written out separately, and no code derives one value from the other.
            attributeCollection.Add(new CIPAttributeREAL(326,-650.602355957031f)); //326
            attributeCollection.Add(new CIPAttributeREAL(327,351.325256347656f)); //327
            // 471 further down holds the same literal, 3.90361404418945f, as an independent entry.
            attributeCollection.Add(new CIPAttributeREAL(329,3.90361404418945f)); //329
            attributeCollection.Add(new CIPAttributeREAL(332,200)); //332
            attributeCollection.Add(new CIPAttributeREAL(333,-200)); //333
            attributeCollection.Add(new CIPAttributeREAL(334,180)); //334
            attributeCollection.Add(new CIPAttributeREAL(337,200)); //337
            attributeCollection.Add(new CIPAttributeREAL(338,1)); //338
            attributeCollection.Add(new CIPAttributeREAL(352,0)); //352
            attributeCollection.Add(new CIPAttributeWORD(356,2)); //356
            attributeCollection.Add(new CIPAttributeREAL(118,222366.46875f)); //118
            attributeCollection.Add(new CIPAttributeREAL(119,222366.46875f)); //119
            attributeCollection.Add(new CIPAttributeDWORD(120,7)); //120
            attributeCollection.Add(new CIPAttributeREAL(44,1)); //44
            attributeCollection.Add(new CIPAttributeREAL(485,24541.9765625f)); //485
            attributeCollection.Add(new CIPAttributeREAL(486,24541.9765625f)); //486
            attributeCollection.Add(new CIPAttributeREAL(442,1.89999997615814f)); //442
            attributeCollection.Add(new CIPAttributeREAL(445,0)); //445
            attributeCollection.Add(new CIPAttributeBYTE(446,0)); //446
			attributeCollection.Add(new CIPAttributeREAL(465,51.1890602111816f)); //465
            attributeCollection.Add(new CIPAttributeREAL(466,0.00999999977648258f)); //466
            attributeCollection.Add(new CIPAttributeBYTE(467,0)); //467
            attributeCollection.Add(new CIPAttributeREAL(471,3.90361404418945f)); //471
            attributeCollection.Add(new CIPAttributeREAL(496,0.0706927478313446f)); //496
            attributeCollection.Add(new CIPAttributeREAL(502,1500)); //502
            attributeCollection.Add(new CIPAttributeREAL(503,0)); //503
            attributeCollection.Add(new CIPAttributeREAL(506,1000000)); //506
            attributeCollection.Add(new CIPAttributeREAL(508,200)); //508
            attributeCollection.Add(new CIPAttributeREAL(509,0)); //509
            attributeCollection.Add(new CIPAttributeREAL(510,10)); //510
            attributeCollection.Add(new CIPAttributeREAL(511,0)); //511
            attributeCollection.Add(new CIPAttributeREAL(525,0)); //525
            attributeCollection.Add(new CIPAttributeREAL(527,0)); //527
            attributeCollection.Add(new CIPAttributeREAL(554,1000)); //554
            attributeCollection.Add(new CIPAttributeUSINT(610,1)); //610
            attributeCollection.Add(new CIPAttributeUSINT(614,0)); //614
            attributeCollection.Add(new CIPAttributeREAL(615,0.075f)); //615
            attributeCollection.Add(new CIPAttributeREAL(616,0.025f)); //616
            attributeCollection.Add(new CIPAttributeREAL(628,0)); //628
            attributeCollection.Add(new CIPAttributeREAL(636,0)); //636
            attributeCollection.Add(new CIPAttributeUSINT(647,0)); //647
            attributeCollection.Add(new CIPAttributeUSINT(646,0)); //646
            // The byte array is written inline, and its length comes from the initializer, so
            // adding or removing an element changes the length passed to the attribute. The same
            // holds for 908 on the next line and 29 further down.
            attributeCollection.Add(new CIPAttributeUINTLENGTH_BYTEARRAY(672,new byte[]{255,255,4,4,2,4,255,4,2,2,4,4,255,4,2,255,255,255,255,255,255,255,2,255,255,255,255,4,255,255,255,255,2,4,2,4,255,2,4,255,2,4,255,4,2,4,2,4,255,2,2,2,255,255,2,1,2,2,255,255,255,2,255,255})); //672
            attributeCollection.Add(new CIPAttributeUINTLENGTH_BYTEARRAY(908,new byte[]{255,4,2,255,255,4,1,4,255,255,255,255,255,255,255,255,255,255,255,255,255,255,255,255,255,255,4,255,4,255,255,255,255,255,255,255,255,255,255,255,255,255,255,255,255,255,255,255,255,255,255,255,255,255,255,255,255,255,255,255,255,255,255,255})); //908
            attributeCollection.Add(new CIPAttributeREAL(695,120)); //695
            attributeCollection.Add(new CIPAttributeREAL(697,110)); //697
            attributeCollection.Add(new CIPAttributeREAL(699,110)); //699
            attributeCollection.Add(new CIPAttributeREAL(781,0)); //781
            attributeCollection.Add(new CIPAttributeREAL(782,0)); //782
            attributeCollection.Add(new CIPAttributeREAL(790,0)); //790
            attributeCollection.Add(new CIPAttributeREAL(825,0)); //825
            attributeCollection.Add(new CIPAttributeREAL(827,0)); //827
            attributeCollection.Add(new CIPAttributeREAL(828,1)); //828
            attributeCollection.Add(new CIPAttributeREAL(562,100)); //562
            attributeCollection.Add(new CIPAttributeUDINT(1314,5761)); //1314
            attributeCollection.Add(new CIPAttributeUSINT(1316,0)); //1316
            attributeCollection.Add(new CIPAttributeUSINT(1317,0)); //1317
            attributeCollection.Add(new CIPAttributeREAL(1318,400)); //1318
            attributeCollection.Add(new CIPAttributeREAL(1319,6.9f)); //1319
            attributeCollection.Add(new CIPAttributeREAL(1320,13.800000190734863281f)); //1320
            attributeCollection.Add(new CIPAttributeREAL(1321,2.8274333f)); //1321
            attributeCollection.Add(new CIPAttributeREAL(1322,100)); //1322
            attributeCollection.Add(new CIPAttributeUSINT(1323,0)); //1323
            attributeCollection.Add(new CIPAttributeREAL(1324,150)); //1324
            attributeCollection.Add(new CIPAttributeREAL(1325,70f)); //1325
            attributeCollection.Add(new CIPAttributeREAL(1326,1)); //1326
            attributeCollection.Add(new CIPAttributeREAL(1327,1.4800000190734863281f)); //1327
            attributeCollection.Add(new CIPAttributeREAL(1328,0.0132f)); //1328
            attributeCollection.Add(new CIPAttributeUINT(1329,8)); //1329
            attributeCollection.Add(new CIPAttributeREAL(1330,0.00101f)); //1330
            attributeCollection.Add(new CIPAttributeREAL(1331,5400)); //1331
            attributeCollection.Add(new CIPAttributeREAL(1332,5400)); //1332
            attributeCollection.Add(new CIPAttributeREAL(1339,9f)); //1339
            attributeCollection.Add(new CIPAttributeREAL(1340,1.301f)); //1340
            attributeCollection.Add(new CIPAttributeREAL(1341,78.600463867187511f)); //1341
            attributeCollection.Add(new CIPAttributeUSINT(1411,0)); //1411
            attributeCollection.Add(new CIPAttributeUSINT(1414,0)); //1414
            attributeCollection.Add(new CIPAttributeUSINT(1415,1)); //1415
            attributeCollection.Add(new CIPAttributeUDINT(1416,524288)); //1416
            attributeCollection.Add(new CIPAttributeUDINT(1417,1)); //1417
            attributeCollection.Add(new CIPAttributeUDINT(1418,1)); //1418
            attributeCollection.Add(new CIPAttributeREAL(1434,10185.915f)); //1434
            attributeCollection.Add(new CIPAttributeREAL(1435,0)); //1435
            // The float array holds eight entries, all 100. As with the byte arrays, its length is
            // set only by the initializer.
            attributeCollection.Add(new CIPAttributeUINTLENGTH_REALARRAY(2310,new float[]{100,100,100,100,100,100,100,100})); //2310
            attributeCollection.Add(new CIPAttributeUINT(2403,1)); //2403
            attributeCollection.Add(new CIPAttributeUINT(2404,1)); //2404
            // Elements are ushort, so each must fit in 0 to 65535 or the literal will not compile.
            // 47 on the next line passes a one-element array rather than a bare value, keeping the
            // same array type.
            attributeCollection.Add(new CIPAttributeUINTLENGTH_UINTARRAY(46, new ushort[]{520,259,131,1402,493,494,135})); //46
            attributeCollection.Add(new CIPAttributeUINTLENGTH_UINTARRAY(47,new ushort[]{491})); //47
            attributeCollection.Add(new CIPAttributeUSINT(70,0)); //70
            attributeCollection.Add(new CIPAttributeUSINT(1370,2)); //1370
            attributeCollection.Add(new CIPAttributeUSINT(1373,0)); //1373
            attributeCollection.Add(new CIPAttributeUSINT(71,0)); //71
            attributeCollection.Add(new CIPAttributeREAL(72,360)); //72
            attributeCollection.Add(new CIPAttributeREAL(73,1)); //73
            attributeCollection.Add(new CIPAttributeREAL(74,1)); //74
            attributeCollection.Add(new CIPAttributeREAL(75,1)); //75
            attributeCollection.Add(new CIPAttributeREAL(76,1000)); //76
            attributeCollection.Add(new CIPAttributeDINT(78,360000)); //78
            attributeCollection.Add(new CIPAttributeUSINT(79,1)); //79
            attributeCollection.Add(new CIPAttributeREAL(170,0)); //170
            attributeCollection.Add(new CIPAttributeREAL(171,0)); //171
            attributeCollection.Add(new CIPAttributeREAL(187,0)); //187
            attributeCollection.Add(new CIPAttributeREAL(188,0)); //188
            attributeCollection.Add(new CIPAttributeREAL(206,0.00101f)); //206
            attributeCollection.Add(new CIPAttributeUSINT(190,0)); //190
            attributeCollection.Add(new CIPAttributeUSINT(191,0)); //191
            attributeCollection.Add(new CIPAttributeUSINT(201,1)); //201
            attributeCollection.Add(new CIPAttributeUSINT(202,1)); //202
            attributeCollection.Add(new CIPAttributeUSINT(250,2)); //250
            attributeCollection.Add(new CIPAttributeREAL(498,0)); //498
            attributeCollection.Add(new CIPAttributeREAL(499,0)); //499
            attributeCollection.Add(new CIPAttributeREAL(500,0)); //500
            // 441 and 169 start with the same digits as 197, and 461 with those of 198, but are
            // written with more decimal places. Each literal is rounded to single precision on its
            // own, so compare them as floats, not as text.
            attributeCollection.Add(new CIPAttributeREAL(441,19.076227188110351562f)); //441
            attributeCollection.Add(new CIPAttributeREAL(461,76.30490875244140625f)); //461
            attributeCollection.Add(new CIPAttributeREAL(462,0f)); //462
            // 706 and 708 are UDINT while 707 between them is REAL. The type is chosen per id, not
            // per block of neighbouring ids.
            attributeCollection.Add(new CIPAttributeUDINT(706,1)); //706
            attributeCollection.Add(new CIPAttributeREAL(707,100)); //707
            attributeCollection.Add(new CIPAttributeUDINT(708,4)); //708
            attributeCollection.Add(new CIPAttributeUINTLENGTH_BYTEARRAY(29,new byte[]{255,2,2,255,255,255,255,255,255,255,255,255,255,255,255,255,255,255,255,255,255,255,255,255,255,255,255,255,255,255,255,255})); //29
            attributeCollection.Add(new CIPAttributeUSINT(92,0)); //92
            attributeCollection.Add(new CIPAttributeREAL(205,0)); //205
            attributeCollection.Add(new CIPAttributeREAL(186,0)); //186
            attributeCollection.Add(new CIPAttributeREAL(93,155)); //93
            attributeCollection.Add(new CIPAttributeREAL(94,-85)); //94
            attributeCollection.Add(new CIPAttributeWORD(189,323)); //189
            attributeCollection.Add(new CIPAttributeREAL(561,0)); //561
            attributeCollection.Add(new CIPAttributeREAL(169,19.076227188110351562f)); //169
            attributeCollection.Add(new CIPAttributeREAL(469,0)); //469
            // DINT is the signed 32-bit CIP type, unlike UDINT. 1371 and 1372 use DINT, while 1416
            // to 1418 and 1314 use UDINT.
            attributeCollection.Add(new CIPAttributeDINT(1371,83)); //1371
            attributeCollection.Add(new CIPAttributeDINT(1372,1)); //1372
            attributeCollection.Add(new CIPAttributeREAL(1374,1)); //1374
            attributeCollection.Add(new CIPAttributeUSINT(1375,0)); //1375
            attributeCollection.Add(new CIPAttributeREAL(1376,1)); //1376
            attributeCollection.Add(new CIPAttributeUSINT(1377,0)); //1377
            attributeCollection.Add(new CIPAttributeREAL(252,1414.5723f)); //252
            attributeCollection.Add(new CIPAttributeREAL(253,0.000505819f)); //253
            attributeCollection.Add(new CIPAttributeREAL(254,20)); //254
            attributeCollection.Add(new CIPAttributeREAL(109,1)); //109
            attributeCollection.Add(new CIPAttributeUSINT(111,1)); //111
            attributeCollection.Add(new CIPAttributeUSINT(203,0)); //203
            attributeCollection.Add(new CIPAttributeREAL(204,1)); //204
            attributeCollection.Add(new CIPAttributeREAL(553,200)); //553
            attributeCollection.Add(new CIPAttributeUSINT(563,0)); //563
            attributeCollection.Add(new CIPAttributeUSINT(805,2)); //805
            attributeCollection.Add(new CIPAttributeREAL(806,100)); //806
            attributeCollection.Add(new CIPAttributeREAL(807,0)); //807
            attributeCollection.Add(new CIPAttributeREAL(809,0.5f)); //809
            attributeCollection.Add(new CIPAttributeDWORD(108,2)); //108
            attributeCollection.Add(new CIPAttributeUSINT(590,1)); //590
            attributeCollection.Add(new CIPAttributeREAL(591,100)); //591
            attributeCollection.Add(new CIPAttributeREAL(592,50)); //592
            attributeCollection.Add(new CIPAttributeREAL(594,21.600000381469727f)); //594
            attributeCollection.Add(new CIPAttributeREAL(608,1)); //608
            attributeCollection.Add(new CIPAttributeREAL(609,0)); //609
            attributeCollection.Add(new CIPAttributeUSINT(836,1)); //836
            attributeCollection.Add(new CIPAttributeREAL(837,4000.000000000000000f)); //837
            attributeCollection.Add(new CIPAttributeREAL(838,360.000000000000000f)); //838
            // The default is the constant expression 50 times 0.1, evaluated in float arithmetic.
            // The stored value is therefore the float nearest that product (about 5), not a typed
            // literal 5. The trailing zeros in 837 and 838 just above add no precision.
            attributeCollection.Add(new CIPAttributeREAL(839,50.000000000000000f*0.1f)); //839
            attributeCollection.Add(new CIPAttributeREAL(617,0)); //617
            attributeCollection.Add(new CIPAttributeUSINT(765,1)); //765
            attributeCollection.Add(new CIPAttributeREAL(255,730)); //255
            attributeCollection.Add(new CIPAttributeUSINT(618,1)); //618
            attributeCollection.Add(new CIPAttributeUSINT(759,0)); //759
            attributeCollection.Add(new CIPAttributeUSINT(766,0)); //766
            attributeCollection.Add(new CIPAttributeUSINT(767,0)); //767
            attributeCollection.Add(new CIPAttributeUSINT(589,1)); //589
            attributeCollection.Add(new CIPAttributeREAL(1074,1)); //1074
            attributeCollection.Add(new CIPAttributeREAL(1075,1000)); //1075
            attributeCollection.Add(new CIPAttributeREAL(1076,460)); //1076
            attributeCollection.Add(new CIPAttributeREAL(1077,600)); //1077
            attributeCollection.Add(new CIPAttributeUSINT(1008,0)); //1008
            attributeCollection.Add(new CIPAttributeREAL(768,11)); //768
            attributeCollection.Add(new CIPAttributeREAL(769,0.707f)); //769
            attributeCollection.Add(new CIPAttributeREAL(770,0)); //770
            attributeCollection.Add(new CIPAttributeREAL(771,1)); //771
            attributeCollection.Add(new CIPAttributeREAL(772,0)); //772
            attributeCollection.Add(new CIPAttributeREAL(773,0.707f)); //773
            attributeCollection.Add(new CIPAttributeREAL(774,0)); //774
            attributeCollection.Add(new CIPAttributeREAL(775,1)); //775
            attributeCollection.Add(new CIPAttributeREAL(512,0)); //512
            attributeCollection.Add(new CIPAttributeREAL(513,0)); //513
            attributeCollection.Add(new CIPAttributeREAL(514,0)); //514
            // From 852 to 863 the ids come in threes of 0.707, 0 and 1, and 773 to 775 and 866 to
            // 868 follow the same run. Each value is its own literal, so a change to one group has
            // to be repeated by hand in the others.
            attributeCollection.Add(new CIPAttributeREAL(852,0.707f)); //852
            attributeCollection.Add(new CIPAttributeREAL(853,0)); //853
            attributeCollection.Add(new CIPAttributeREAL(854,1)); //854
            attributeCollection.Add(new CIPAttributeREAL(855,0.707f)); //855
            attributeCollection.Add(new CIPAttributeREAL(856,0)); //856
            attributeCollection.Add(new CIPAttributeREAL(857,1)); //857
            attributeCollection.Add(new CIPAttributeREAL(858,0.707f)); //858
            attributeCollection.Add(new CIPAttributeREAL(859,0)); //859
            attributeCollection.Add(new CIPAttributeREAL(860,1)); //860
            attributeCollection.Add(new CIPAttributeREAL(861,0.707f)); //861
            attributeCollection.Add(new CIPAttributeREAL(862,0)); //862
            attributeCollection.Add(new CIPAttributeREAL(863,1)); //863
            attributeCollection.Add(new CIPAttributeUSINT(845,4)); //845
            attributeCollection.Add(new CIPAttributeREAL(846,0.1f)); //846
            attributeCollection.Add(new CIPAttributeREAL(847,152.6098175048828125f)); //847
            attributeCollection.Add(new CIPAttributeREAL(848,0.707f)); //848
            attributeCollection.Add(new CIPAttributeREAL(849,0.707f)); //849
            attributeCollection.Add(new CIPAttributeREAL(1018,0)); //1018
            attributeCollection.Add(new CIPAttributeREAL(819,78.07229f)); //819
            attributeCollection.Add(new CIPAttributeREAL(820,100)); //820
            attributeCollection.Add(new CIPAttributeREAL(821,1)); //821
            attributeCollection.Add(new CIPAttributeREAL(822,0)); //822
            attributeCollection.Add(new CIPAttributeREAL(823,0)); //823
            attributeCollection.Add(new CIPAttributeREAL(865,0)); //865
            attributeCollection.Add(new CIPAttributeREAL(866,0.707f)); //866
            attributeCollection.Add(new CIPAttributeREAL(867,0)); //867
            attributeCollection.Add(new CIPAttributeREAL(868,1)); //868
            // This is the last entry appended, so it ends up last in the array passed to the
            // record.
            attributeCollection.Add(new CIPAttributeUSINT(77,1)); //77

	 // The six arguments are positional: 13 (commented z), then the catalog string, then the name
	 // string, then 2 (commented ver), then the masks and the attribute array. ToArray copies the
	 // list's contents, in order, into a new array. The record therefore receives that array, not
	 // the list, and the list goes out of scope when the method returns.
	 return new AxisRepositoryRecord(13,//z
                                        "2198-D020-ERS3" , //productCatalog
                                            "Solrenex_Racer7_140_J2",//name
                                            2,//ver
                                            accessBits,
                                            attributeCollection.ToArray()

                            ) ;

        }
    }
}
