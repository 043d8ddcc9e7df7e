/*
 * Builds one fixed axis repository record for drive part 2198-D020-ERS3 at revision 13, tied to
 * the axis data file name and index 1. The method first packs four int arrays into an AccessBits
 * object. It then adds a long, hard-coded run of typed CIP attributes to a list, each made from a
 * numeric attribute id and one value. Finally the list becomes an array and goes, with the
 * identity strings and the AccessBits, to the AxisRepositoryRecord constructor. Nothing is read
 * from outside the method and it keeps no state: each call creates new objects holding the same
 * values.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ApplicationParameterManagement
{
    public partial class SolrenexRebelS6060 : ARepositoryTable
    {
        /// <summary>
        /// Private and static, so only SolrenexRebelS6060 code can call it, including the class's
        /// other partial files. It takes no input and has no branches, so the returned record
        /// depends only on the literals below.
        /// </summary>
        private static IRepositoryRecord Get_Solrenex_RebelS6_060_J2_V1_2198_D020_ERS3_13()
        {
            // The file name and the index below travel together and reach the record constructor
            // as positional arguments.
            string SAxisDataFileName = "Solrenex_RebelS6_060_J2";
            int axisDataIndex = 1;

            // Part number and revision identify which drive this record is for. Changing either
            // while keeping the attribute values pairs those same values with a different drive
            // entry.
            string drivePartNumber = "2198-D020-ERS3";
            int driveRevision = 13;
            // The bit arrays are stored as signed ints, so a negative literal is just a 32-bit
            // pattern with its top bit set; -1, for example, has all 32 bits set. The identity and
            // capability1 arrays hold five words each, and capability2 and writable hold twenty
            // each.
            int[] identity_bits = new int[]{6687,33560064,1024,536741248,926};
            int[] capability1_bits = new int[]{-134217729,822058943,-268435969,28671,0};
            // The trailing zeros keep this array at twenty words. Dropping them would shorten the
            // array that AccessBits receives.
            int[] capability2_bits = new int[]{-1073741822,1047679,-83738752,536856831,67633792,-564133888,-1914560537,1056968450,-16266776,-1,-33554433,14,-512,-1,-1,7,0,0,0,0};
            int[] writable_bits = new int[]{229488,-8652946,-739245965,1182080,260046992,42863,7936,805562363,1327112,1048400,2082815,0,0,0,0,0,0,0,0,0};

            // Argument order matters here: all four arrays are int[], so swapping two of them
            // still compiles but passes each set of bits in the wrong position.
            AccessBits accessBits = new AccessBits(identity_bits, capability1_bits, capability2_bits, writable_bits);

            // Attributes collect in a List and become an array only at the return. ToArray keeps
            // insertion order, and that order is not sorted by id: 1313 is added before 251, for
            // example.
            List<ICIPAttribute> attributes = new List<ICIPAttribute>();


            // The first argument is the numeric attribute id, and the attribute class fixes the
            // data type of the value. Moving a value to a different class, such as from USINT to
            // REAL, changes the type it is stored as.
            attributes.Add(new CIPAttributeUSINT( 30, 2 ));

            attributes.Add(new CIPAttributeUSINT( 31, 2 ));

            attributes.Add(new CIPAttributeUSINT( 1313, 0 ));

            // This is a verbatim string, so the angle brackets are ordinary characters and the
            // text is stored exactly as written. Ids 251 and 80 are the only STRING attributes in
            // the list.
            attributes.Add(new CIPAttributeSTRING( 251, @"<none>" ));

            attributes.Add(new CIPAttributeUSINT( 1413, 8 ));

            attributes.Add(new CIPAttributeUSINT( 1315, 1 ));

            attributes.Add(new CIPAttributeUSINT( 45, 0 ));

            // Whole-number REAL values need no suffix because an int literal converts to float
            // implicitly. Fractional ones such as 0.25f must carry the f suffix, because a double
            // literal does not convert to float without a cast.
            attributes.Add(new CIPAttributeREAL( 82, 1000 ));

            attributes.Add(new CIPAttributeSTRING( 80, @"Degrees" ));

            attributes.Add(new CIPAttributeREAL( 81, 0.25f));

            attributes.Add(new CIPAttributeDINT( 84, 1000000 ));

            attributes.Add(new CIPAttributeUSINT( 85, 1 ));

            attributes.Add(new CIPAttributeUSINT( 86, 1 ));

            attributes.Add(new CIPAttributeUSINT( 87, 0 ));

            attributes.Add(new CIPAttributeDWORD( 88, 0 ));

            attributes.Add(new CIPAttributeREAL( 89, 0 ));

            attributes.Add(new CIPAttributeREAL( 90, 0 ));

            attributes.Add(new CIPAttributeREAL( 112, 0 ));

            attributes.Add(new CIPAttributeREAL( 113, 0 ));

            attributes.Add(new CIPAttributeREAL( 114, 612 ));

            attributes.Add(new CIPAttributeREAL( 115, 2000 ));

            attributes.Add(new CIPAttributeREAL( 116, 2000 ));

            attributes.Add(new CIPAttributeUSINT( 117, 0 ));

            attributes.Add(new CIPAttributeDWORD( 21, 1 ));

            attributes.Add(new CIPAttributeREAL( 22, 0.1f));

            attributes.Add(new CIPAttributeREAL( 215, 100 ));

            attributes.Add(new CIPAttributeREAL( 216, 100 ));

            attributes.Add(new CIPAttributeREAL( 227, 12.10407f));

            attributes.Add(new CIPAttributeREAL( 228, 0.072f));

            attributes.Add(new CIPAttributeREAL( 231, 0 ));

            attributes.Add(new CIPAttributeREAL( 232, 0 ));

            attributes.Add(new CIPAttributeREAL( 421, 0 ));

            attributes.Add(new CIPAttributeREAL( 423, 0 ));

            attributes.Add(new CIPAttributeREAL( 193, 5 ));

            attributes.Add(new CIPAttributeREAL( 194, 50 ));

            attributes.Add(new CIPAttributeREAL( 195, 100 ));

            attributes.Add(new CIPAttributeREAL( 196, 1 ));

            attributes.Add(new CIPAttributeREAL( 200, 0.0005253502f));

            // The literal 18.934385f appears again for ids 441 and 169, and 75.73754f appears
            // again for id 461. Each is a separate constant, so editing one leaves the others
            // unchanged.
            attributes.Add(new CIPAttributeREAL( 197, 18.934385f));

            attributes.Add(new CIPAttributeREAL( 198, 75.73754f));

            attributes.Add(new CIPAttributeREAL( 321, 0 ));

            attributes.Add(new CIPAttributeREAL( 325, 864 ));

            // Ids 325 and 326 hold the same magnitude with opposite signs, 864 and -864. So do 332
            // and 333 (183.0038 and -183.0038) and later 93 and 94 (150 and -150).
            attributes.Add(new CIPAttributeREAL( 326, -864 ));

            attributes.Add(new CIPAttributeREAL( 327, 648 ));

            attributes.Add(new CIPAttributeREAL( 329, 7.2f));

            // 183.0038f is also written for ids 337 and 553, as independent literals.
            attributes.Add(new CIPAttributeREAL( 332, 183.0038f));

            attributes.Add(new CIPAttributeREAL( 333, -183.0038f));

            attributes.Add(new CIPAttributeREAL( 334, 164.70341f));

            attributes.Add(new CIPAttributeREAL( 337, 183.0038f));

            attributes.Add(new CIPAttributeREAL( 338, 1 ));

            attributes.Add(new CIPAttributeREAL( 352, 0 ));

            attributes.Add(new CIPAttributeWORD( 356, 2 ));

            // Ids 118 and 119 share 254901.95f, and 485 and 486 share 91002.31f. A float near
            // 254901 can only step in units of 1/64, so 254901.95f is stored as 254901.953125:
            // 0.95 × 64 = 60.8 rounds to 61, and 61/64 = 0.953125.
            attributes.Add(new CIPAttributeREAL( 118, 254901.95f));

            attributes.Add(new CIPAttributeREAL( 119, 254901.95f));

            attributes.Add(new CIPAttributeDWORD( 120, 7 ));

            attributes.Add(new CIPAttributeREAL( 44, 1 ));

            attributes.Add(new CIPAttributeREAL( 485, 91002.31f));

            attributes.Add(new CIPAttributeREAL( 486, 91002.31f));

            attributes.Add(new CIPAttributeREAL( 442, 1.9f));

            attributes.Add(new CIPAttributeREAL( 445, 0 ));

            attributes.Add(new CIPAttributeBYTE( 446, 1 ));

            attributes.Add(new CIPAttributeREAL( 465, 1911.2323f));

            attributes.Add(new CIPAttributeREAL( 466, 0.01f));

            attributes.Add(new CIPAttributeBYTE( 467, 0 ));

            attributes.Add(new CIPAttributeREAL( 471, 7.2f));

            attributes.Add(new CIPAttributeREAL( 496, 0.028958106f));

            attributes.Add(new CIPAttributeREAL( 502, 1514.7507f));

            attributes.Add(new CIPAttributeREAL( 503, 0 ));

            attributes.Add(new CIPAttributeREAL( 506, 1000000 ));

            attributes.Add(new CIPAttributeREAL( 508, 200 ));

            attributes.Add(new CIPAttributeREAL( 509, 0 ));

            attributes.Add(new CIPAttributeREAL( 510, 10 ));

            attributes.Add(new CIPAttributeREAL( 511, 0 ));

            attributes.Add(new CIPAttributeREAL( 525, 0 ));

            attributes.Add(new CIPAttributeREAL( 527, 0 ));

            attributes.Add(new CIPAttributeREAL( 554, 1000 ));

            attributes.Add(new CIPAttributeUSINT( 610, 1 ));

            attributes.Add(new CIPAttributeUSINT( 614, 0 ));

            attributes.Add(new CIPAttributeREAL( 615, 0 ));

            attributes.Add(new CIPAttributeREAL( 616, 0 ));

            attributes.Add(new CIPAttributeREAL( 628, 0 ));

            attributes.Add(new CIPAttributeREAL( 636, 0 ));

            attributes.Add(new CIPAttributeUSINT( 647, 0 ));

            attributes.Add(new CIPAttributeUSINT( 646, 0 ));

            // Each byte array is passed whole, with no separate count argument. The array for id
            // 672 has 64 entries.
            attributes.Add(new CIPAttributeUINTLENGTH_BYTEARRAY( 672, new byte[]{255, 255, 4, 4, 2, 4, 255, 4, 2, 2, 4, 4, 255, 4, 2, 255, 255, 255, 255, 255, 255, 255, 2, 255, 255, 255, 255, 4, 255, 255, 255, 255, 2, 4, 2, 4, 255, 2, 4, 255, 2, 4, 255, 4, 2, 4, 2, 4, 255, 2, 2, 2, 255, 255, 2, 1, 2, 2, 255, 255, 255, 2, 255, 255}));

            attributes.Add(new CIPAttributeUINTLENGTH_BYTEARRAY( 908, new byte[]{255, 4, 2, 255, 255, 4, 1, 4, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 4, 255, 4, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255}));

            attributes.Add(new CIPAttributeREAL( 695, 120 ));

            attributes.Add(new CIPAttributeREAL( 697, 110 ));

            attributes.Add(new CIPAttributeREAL( 699, 110 ));

            attributes.Add(new CIPAttributeREAL( 781, 0 ));

            attributes.Add(new CIPAttributeREAL( 782, 0 ));

            attributes.Add(new CIPAttributeREAL( 790, 0 ));

            attributes.Add(new CIPAttributeREAL( 825, 0 ));

            attributes.Add(new CIPAttributeREAL( 827, 0 ));

            attributes.Add(new CIPAttributeREAL( 828, 1 ));

            attributes.Add(new CIPAttributeREAL( 562, 100 ));

            attributes.Add(new CIPAttributeUDINT( 1314, 5613 ));

            attributes.Add(new CIPAttributeUSINT( 1316, 0 ));

            attributes.Add(new CIPAttributeUSINT( 1317, 0 ));

            attributes.Add(new CIPAttributeREAL( 1318, 230 ));

            attributes.Add(new CIPAttributeREAL( 1319, 2.63f));

            attributes.Add(new CIPAttributeREAL( 1320, 4.813f));

            attributes.Add(new CIPAttributeREAL( 1321, 0.20106193f));

            attributes.Add(new CIPAttributeREAL( 1322, 100 ));

            attributes.Add(new CIPAttributeUSINT( 1323, 0 ));

            attributes.Add(new CIPAttributeREAL( 1324, 0 ));

            attributes.Add(new CIPAttributeREAL( 1325, 1150 ));

            attributes.Add(new CIPAttributeREAL( 1326, 1 ));

            attributes.Add(new CIPAttributeREAL( 1327, 2.06f));

            attributes.Add(new CIPAttributeREAL( 1328, 0.006f));

            attributes.Add(new CIPAttributeUINT( 1329, 10 ));

            // The same 0.000028f is written again for id 206. Small fractions like this are stored
            // as the nearest float, not exactly.
            attributes.Add(new CIPAttributeREAL( 1330, 0.000028f));

            attributes.Add(new CIPAttributeREAL( 1331, 6000 ));

            attributes.Add(new CIPAttributeREAL( 1332, 6000 ));

            attributes.Add(new CIPAttributeREAL( 1339, 0.64f));

            attributes.Add(new CIPAttributeREAL( 1340, 0.231f));

            attributes.Add(new CIPAttributeREAL( 1341, 13.960329f));

            attributes.Add(new CIPAttributeUSINT( 1411, 0 ));

            attributes.Add(new CIPAttributeUSINT( 1414, 0 ));

            attributes.Add(new CIPAttributeUSINT( 1415, 1 ));

            attributes.Add(new CIPAttributeUDINT( 1416, 524288 ));

            attributes.Add(new CIPAttributeUDINT( 1417, 1 ));

            attributes.Add(new CIPAttributeUDINT( 1418, 65535 ));

            attributes.Add(new CIPAttributeREAL( 1434, 8148.733f));

            attributes.Add(new CIPAttributeREAL( 1435, 0 ));

            // Eight entries, all 100. The int literals convert to float element by element, so no
            // suffix is needed.
            attributes.Add(new CIPAttributeUINTLENGTH_REALARRAY( 2310, new float[]{100, 100, 100, 100, 100, 100, 100, 100}));

            attributes.Add(new CIPAttributeUINT( 2403, 1 ));

            attributes.Add(new CIPAttributeUINT( 2404, 1 ));


            // Every UInt16 element must lie between 0 and 65535. These int literals compile only
            // because each constant fits that range; a literal outside it would be a compile
            // error.
            attributes.Add(new CIPAttributeUINTLENGTH_UINTARRAY( 46, new UInt16[]{520, 259, 131, 1402, 493, 494, 135}));

            // A single value is still wrapped in an array, so id 47 has the same shape as id 46.
            attributes.Add(new CIPAttributeUINTLENGTH_UINTARRAY( 47, new UInt16[]{491}));

            attributes.Add(new CIPAttributeUSINT( 70, 0 ));

            attributes.Add(new CIPAttributeUSINT( 1370, 2 ));

            attributes.Add(new CIPAttributeUSINT( 1373, 0 ));

            attributes.Add(new CIPAttributeUSINT( 71, 0 ));

            attributes.Add(new CIPAttributeREAL( 72, 360 ));

            attributes.Add(new CIPAttributeREAL( 73, 1 ));

            attributes.Add(new CIPAttributeREAL( 74, 1 ));

            attributes.Add(new CIPAttributeREAL( 75, 1 ));

            attributes.Add(new CIPAttributeREAL( 76, 1000 ));

            attributes.Add(new CIPAttributeDINT( 78, 360000 ));

            attributes.Add(new CIPAttributeUSINT( 79, 0 ));

            attributes.Add(new CIPAttributeREAL( 170, 0 ));

            attributes.Add(new CIPAttributeREAL( 171, 0 ));

            attributes.Add(new CIPAttributeREAL( 187, 0 ));

            attributes.Add(new CIPAttributeREAL( 188, 0 ));

            attributes.Add(new CIPAttributeREAL( 206, 0.000028f));

            attributes.Add(new CIPAttributeUSINT( 190, 0 ));

            attributes.Add(new CIPAttributeUSINT( 191, 2 ));

            attributes.Add(new CIPAttributeUSINT( 201, 0 ));

            attributes.Add(new CIPAttributeUSINT( 202, 1 ));

            attributes.Add(new CIPAttributeUSINT( 250, 2 ));

            attributes.Add(new CIPAttributeREAL( 498, 0 ));

            attributes.Add(new CIPAttributeREAL( 499, 0 ));

            attributes.Add(new CIPAttributeREAL( 500, 0 ));

            attributes.Add(new CIPAttributeREAL( 441, 18.934385f));

            attributes.Add(new CIPAttributeREAL( 461, 75.73754f));

            attributes.Add(new CIPAttributeREAL( 462, 0 ));

            attributes.Add(new CIPAttributeUDINT( 706, 1 ));

            attributes.Add(new CIPAttributeREAL( 707, 100 ));

            attributes.Add(new CIPAttributeUDINT( 708, 4 ));

            // Id 29 uses the same byte-array form as ids 672 and 908, but with a shorter array.
            attributes.Add(new CIPAttributeUINTLENGTH_BYTEARRAY( 29, new byte[]{255, 2, 2, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255}));

            attributes.Add(new CIPAttributeUSINT( 92, 0 ));

            attributes.Add(new CIPAttributeREAL( 205, 0 ));

            attributes.Add(new CIPAttributeREAL( 186, 0 ));

            attributes.Add(new CIPAttributeREAL( 93, 150 ));

            attributes.Add(new CIPAttributeREAL( 94, -150 ));

            attributes.Add(new CIPAttributeWORD( 189, 323 ));

            attributes.Add(new CIPAttributeREAL( 561, 168 ));

            attributes.Add(new CIPAttributeREAL( 169, 18.934385f));

            attributes.Add(new CIPAttributeREAL( 469, 0 ));

            attributes.Add(new CIPAttributeDINT( 1371, 50 ));

            attributes.Add(new CIPAttributeDINT( 1372, 1 ));

            attributes.Add(new CIPAttributeREAL( 1374, 1 ));

            attributes.Add(new CIPAttributeUSINT( 1375, 0 ));

            attributes.Add(new CIPAttributeREAL( 1376, 1 ));

            attributes.Add(new CIPAttributeUSINT( 1377, 0 ));

            attributes.Add(new CIPAttributeREAL( 252, 3453.2644f));

            attributes.Add(new CIPAttributeREAL( 253, 0.000505819f));

            attributes.Add(new CIPAttributeREAL( 254, 20 ));

            attributes.Add(new CIPAttributeREAL( 109, 1 ));

            attributes.Add(new CIPAttributeUSINT( 111, 1 ));

            attributes.Add(new CIPAttributeUSINT( 203, 0 ));

            attributes.Add(new CIPAttributeREAL( 204, 1 ));

            attributes.Add(new CIPAttributeREAL( 553, 183.0038f));

            attributes.Add(new CIPAttributeUSINT( 563, 0 ));

            attributes.Add(new CIPAttributeUSINT( 805, 2 ));

            // 302.95016f is repeated for id 838 as a separate literal.
            attributes.Add(new CIPAttributeREAL( 806, 302.95016f));

            attributes.Add(new CIPAttributeREAL( 807, 0 ));

            attributes.Add(new CIPAttributeREAL( 809, 0.5f));

            attributes.Add(new CIPAttributeDWORD( 108, 2 ));

            attributes.Add(new CIPAttributeUSINT( 590, 0 ));

            attributes.Add(new CIPAttributeREAL( 591, 0 ));

            attributes.Add(new CIPAttributeREAL( 592, 0 ));

            attributes.Add(new CIPAttributeREAL( 594, 0 ));

            attributes.Add(new CIPAttributeREAL( 608, 1 ));

            attributes.Add(new CIPAttributeREAL( 609, 0 ));

            attributes.Add(new CIPAttributeUSINT( 836, 0 ));

            attributes.Add(new CIPAttributeREAL( 837, 4000 ));

            attributes.Add(new CIPAttributeREAL( 838, 302.95016f));

            attributes.Add(new CIPAttributeREAL( 839, 5 ));

            attributes.Add(new CIPAttributeREAL( 617, 0 ));

            attributes.Add(new CIPAttributeUSINT( 765, 1 ));

            attributes.Add(new CIPAttributeREAL( 255, 397 ));

            attributes.Add(new CIPAttributeUSINT( 618, 1 ));

            attributes.Add(new CIPAttributeUSINT( 759, 0 ));

            attributes.Add(new CIPAttributeUSINT( 766, 0 ));

            attributes.Add(new CIPAttributeUSINT( 767, 0 ));

            attributes.Add(new CIPAttributeUSINT( 589, 0 ));

            attributes.Add(new CIPAttributeREAL( 1074, 1 ));

            attributes.Add(new CIPAttributeREAL( 1075, 1000 ));

            attributes.Add(new CIPAttributeREAL( 1076, 230 ));

            attributes.Add(new CIPAttributeREAL( 1077, 600 ));

            attributes.Add(new CIPAttributeUSINT( 1008, 0 ));

            attributes.Add(new CIPAttributeREAL( 768, 11 ));

            // 0.707f recurs for many ids in this block, including 773, 848, 849, 852, 855, 858,
            // 861 and 866. Each occurrence must be edited on its own.
            attributes.Add(new CIPAttributeREAL( 769, 0.707f));

            attributes.Add(new CIPAttributeREAL( 770, 0 ));

            attributes.Add(new CIPAttributeREAL( 771, 1 ));

            attributes.Add(new CIPAttributeREAL( 772, 0 ));

            attributes.Add(new CIPAttributeREAL( 773, 0.707f));

            attributes.Add(new CIPAttributeREAL( 774, 0 ));

            attributes.Add(new CIPAttributeREAL( 775, 1 ));

            attributes.Add(new CIPAttributeREAL( 512, 0 ));

            attributes.Add(new CIPAttributeREAL( 513, 0 ));

            attributes.Add(new CIPAttributeREAL( 514, 0 ));

            attributes.Add(new CIPAttributeREAL( 852, 0.707f));

            attributes.Add(new CIPAttributeREAL( 853, 0 ));

            attributes.Add(new CIPAttributeREAL( 854, 1 ));

            attributes.Add(new CIPAttributeREAL( 855, 0.707f));

            attributes.Add(new CIPAttributeREAL( 856, 0 ));

            attributes.Add(new CIPAttributeREAL( 857, 1 ));

            attributes.Add(new CIPAttributeREAL( 858, 0.707f));

            attributes.Add(new CIPAttributeREAL( 859, 0 ));

            attributes.Add(new CIPAttributeREAL( 860, 1 ));

            attributes.Add(new CIPAttributeREAL( 861, 0.707f));

            attributes.Add(new CIPAttributeREAL( 862, 0 ));

            attributes.Add(new CIPAttributeREAL( 863, 1 ));

            attributes.Add(new CIPAttributeUSINT( 845, 4 ));

            attributes.Add(new CIPAttributeREAL( 846, 0.1f));

            attributes.Add(new CIPAttributeREAL( 847, 151.47508f));

            attributes.Add(new CIPAttributeREAL( 848, 0.707f));

            attributes.Add(new CIPAttributeREAL( 849, 0.707f));

            attributes.Add(new CIPAttributeREAL( 1018, 0 ));

            attributes.Add(new CIPAttributeREAL( 819, 144 ));

            attributes.Add(new CIPAttributeREAL( 820, 100 ));

            attributes.Add(new CIPAttributeREAL( 821, 1 ));

            attributes.Add(new CIPAttributeREAL( 822, 0 ));

            attributes.Add(new CIPAttributeREAL( 823, 0 ));

            attributes.Add(new CIPAttributeREAL( 865, 0 ));

            attributes.Add(new CIPAttributeREAL( 866, 0.707f));

            attributes.Add(new CIPAttributeREAL( 867, 0 ));

            attributes.Add(new CIPAttributeREAL( 868, 1 ));

            // Id 77 is the last attribute added, and ToArray keeps it at the end of the array.
            attributes.Add(new CIPAttributeUSINT( 77, 1 ));


            // The constructor takes its arguments by position. Revision and data index are both
            // int, and part number and file name are both strings, so swapping either pair still
            // compiles but puts the values in the wrong fields. attributes.ToArray() copies the
            // list into a new array sized to the number of attributes added.
            return new AxisRepositoryRecord( driveRevision, drivePartNumber, SAxisDataFileName, axisDataIndex, accessBits, attributes.ToArray() );
        }
    }
}
