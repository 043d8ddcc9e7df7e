/*
 * Builds the lookup data one repository table uses to turn a parameter key into a ready record.
 * The constructor fills two dictionaries. The first rewrites a version-0 key into a concrete
 * versioned key, and the second maps each concrete key to a parameterless builder. Every target of
 * the first map is also a key of the second, so a version-0 request can be resolved and then built
 * in two steps; for example, J1 version 0 becomes J1 version 2. Builders are static methods that
 * assemble a new record from literal data on each call, so records share no state with the table
 * or with each other.
 */
using System.Collections.Generic;

namespace ApplicationParameterManagement
{
    public partial class SolrenexNJ60220 : ARepositoryTable
    {
        /// <summary>
        /// Lists the builders of this table that stand; version 0 of a key asks for its latest version.
        /// </summary>
        public SolrenexNJ60220()
        {
            // Each pair keeps the name, drive string and final number of its key and changes only
            // the version, so a resolved key differs from its request in that one field.
            // Collection initializers call Dictionary.Add, which throws ArgumentException when two
            // keys compare equal, so a pair that duplicates an existing request key fails as soon
            // as the table is constructed.
            UseLatestAPMKeyToVersionedAPMKey = new Dictionary<IAPMKey, IAPMKey>
            {
                { new APMAxisKey("Solrenex_NJ60_220_J1", 0, "2198-S086-ERS3", 13), new APMAxisKey("Solrenex_NJ60_220_J1", 2, "2198-S086-ERS3", 13) },
                { new APMAxisKey("Solrenex_NJ60_220_J2", 0, "2198-S086-ERS3", 13), new APMAxisKey("Solrenex_NJ60_220_J2", 2, "2198-S086-ERS3", 13) },
                { new APMAxisKey("Solrenex_NJ60_220_J3", 0, "2198-D057-ERS3", 13), new APMAxisKey("Solrenex_NJ60_220_J3", 2, "2198-D057-ERS3", 13) },
                { new APMAxisKey("Solrenex_NJ60_220_J4", 0, "2198-D057-ERS3", 13), new APMAxisKey("Solrenex_NJ60_220_J4", 2, "2198-D057-ERS3", 13) },
                { new APMAxisKey("Solrenex_NJ60_220_J5", 0, "2198-D020-ERS3", 13), new APMAxisKey("Solrenex_NJ60_220_J5", 2, "2198-D020-ERS3", 13) },
                { new APMAxisKey("Solrenex_NJ60_220_J6", 0, "2198-D020-ERS3", 13), new APMAxisKey("Solrenex_NJ60_220_J6", 1, "2198-D020-ERS3", 13) },
                { new APMCoordinateSystemKey("Solrenex_NJ60_220_CS", 0, 9), new APMCoordinateSystemKey("Solrenex_NJ60_220_CS", 2, 9) },
                { new APMCoordinateSystemKey("Solrenex_NJ60_220_CS", 0, 10), new APMCoordinateSystemKey("Solrenex_NJ60_220_CS", 2, 10) }
            };
            // The method names on the right are converted to Func<IRepositoryRecord> delegates, so
            // no record is built while the table is constructed. A record is created only when a
            // delegate is invoked, and each further invocation creates another.
            ManagedObjectRecords = new Dictionary<IAPMKey, System.Func<IRepositoryRecord>>
            {
                { new APMAxisKey("Solrenex_NJ60_220_J1", 1, "2198-S086-ERS3", 13), Get_Solrenex_NJ60_220_J1_V1_2198_S086_ERS3_13 },
                { new APMAxisKey("Solrenex_NJ60_220_J1", 2, "2198-S086-ERS3", 13), Get_Solrenex_NJ60_220_J1_V2_2198_S086_ERS3_13 },
                { new APMAxisKey("Solrenex_NJ60_220_J2", 1, "2198-S086-ERS3", 13), Get_Solrenex_NJ60_220_J2_V1_2198_S086_ERS3_13 },
                { new APMAxisKey("Solrenex_NJ60_220_J2", 2, "2198-S086-ERS3", 13), Get_Solrenex_NJ60_220_J2_V2_2198_S086_ERS3_13 },
                { new APMAxisKey("Solrenex_NJ60_220_J3", 1, "2198-D057-ERS3", 13), Get_Solrenex_NJ60_220_J3_V1_2198_D057_ERS3_13 },
                { new APMAxisKey("Solrenex_NJ60_220_J3", 2, "2198-D057-ERS3", 13), Get_Solrenex_NJ60_220_J3_V2_2198_D057_ERS3_13 },
                { new APMAxisKey("Solrenex_NJ60_220_J4", 2, "2198-D057-ERS3", 13), Get_Solrenex_NJ60_220_J4_V2_2198_D057_ERS3_13 },
                { new APMAxisKey("Solrenex_NJ60_220_J5", 1, "2198-D020-ERS3", 13), Get_Solrenex_NJ60_220_J5_V1_2198_D020_ERS3_13 },
                { new APMAxisKey("Solrenex_NJ60_220_J5", 2, "2198-D020-ERS3", 13), Get_Solrenex_NJ60_220_J5_V2_2198_D020_ERS3_13 },
                { new APMAxisKey("Solrenex_NJ60_220_J6", 1, "2198-D020-ERS3", 13), Get_Solrenex_NJ60_220_J6_V1_2198_D020_ERS3_13 },
                { new APMCoordinateSystemKey("Solrenex_NJ60_220_CS", 1, 9), Get_Solrenex_NJ60_220_CS_V1_9 },
                { new APMCoordinateSystemKey("Solrenex_NJ60_220_CS", 2, 9), Get_Solrenex_NJ60_220_CS_V2_9 },
                { new APMCoordinateSystemKey("Solrenex_NJ60_220_CS", 1, 10), Get_Solrenex_NJ60_220_CS_V1_10 },
                { new APMCoordinateSystemKey("Solrenex_NJ60_220_CS", 2, 10), Get_Solrenex_NJ60_220_CS_V2_10 }
            };
        }

        /// <summary>
        /// Builds the record registered under J1 version 1. It is static and parameterless, which
        /// lets it convert to Func&lt;IRepositoryRecord&gt;. All inputs are literals: the access
        /// arrays are wrapped first, attributes are then collected in a fixed order, and both go to
        /// the AxisRepositoryRecord constructor at the end. Every call allocates new arrays, a new
        /// list and a new record.
        /// </summary>
        private static IRepositoryRecord Get_Solrenex_NJ60_220_J1_V1_2198_S086_ERS3_13()
        {
            // These four locals repeat the arguments of the key this builder is registered under
            // (name J1, version 1, the drive string and 13). If they drift from that key, the
            // record would carry values that no longer match the key it was looked up by.
            string FileName = "Solrenex_NJ60_220_J1";
            int FileVer = 1;
            string DriveName = "2198-S086-ERS3";
            int UserCount = 13;

            // The four arrays go to AccessBits in the order they are declared. The first two hold
            // 5 entries each and the last two hold 20 each; trailing zeros count toward those
            // lengths, so deleting them changes the array sizes AccessBits receives.
            int[] userMemoryAccess = { 6687, 33560064, 1024, 536741248, 926 };
            int[] userMapping = { -134217729, 822058943, -268435969, 28671, 0 };
            int[] userSpecial = { -1073741822, 1047679, -83738752, 536856831, 67633792, -564133888, -1914560537, 1056968450, -16266776, -1, -33554433, 14, -512, -1, -1, 7, 0, 0, 0, 0 };
            int[] userMFlags = { 229488, -8652946, -739245965, 1182080, 260046992, 42863, 7936, 805562363, 1327112, 1048400, 2082815, 0, 0, 0, 0, 0, 0, 0, 0, 0 };

            // The arguments follow the declaration order above: memory access, mapping, special,
            // then M-flags. All four are int[], so swapping two of them would still compile.
            AccessBits accBits = new AccessBits(userMemoryAccess, userMapping, userSpecial, userMFlags);

            // Attributes are appended one by one and copied to an array by ToArray at the end,
            // which keeps insertion order. That order is not sorted by the first argument (1313
            // comes before 45, for example), so a new attribute lands exactly where its Add line
            // is placed.
            List<ICIPAttribute> cipAttrs = new List<ICIPAttribute>();
            // Each wrapper class fixes the CIP data type of its value: USINT and BYTE are 8-bit,
            // UINT and WORD 16-bit, DINT, UDINT and DWORD 32-bit, and REAL a 32-bit float. The
            // first argument is the attribute number and the second is the value.
            cipAttrs.Add(new CIPAttributeUSINT(30, 2));
            cipAttrs.Add(new CIPAttributeUSINT(31, 2));
            cipAttrs.Add(new CIPAttributeUSINT(1313, 0));
            cipAttrs.Add(new CIPAttributeSTRING(251, "<none>"));
            cipAttrs.Add(new CIPAttributeUSINT(1413, 8));
            cipAttrs.Add(new CIPAttributeUSINT(1315, 1));
            cipAttrs.Add(new CIPAttributeUSINT(45, 0));
            // REAL values are written as float literals with the F suffix. C# has no implicit
            // conversion from double to float, so a value such as 0.25 without the suffix would
            // not compile against a float parameter.
            cipAttrs.Add(new CIPAttributeREAL(82, 1000F));
            cipAttrs.Add(new CIPAttributeSTRING(80, "Degrees"));
            cipAttrs.Add(new CIPAttributeREAL(81, 0.25F));
            cipAttrs.Add(new CIPAttributeDINT(84, 1000000));
            cipAttrs.Add(new CIPAttributeUSINT(85, 0));
            cipAttrs.Add(new CIPAttributeUSINT(86, 1));
            cipAttrs.Add(new CIPAttributeUSINT(87, 0));
            cipAttrs.Add(new CIPAttributeDWORD(88, 0));
            cipAttrs.Add(new CIPAttributeREAL(89, 0F));
            cipAttrs.Add(new CIPAttributeREAL(90, 0F));
            cipAttrs.Add(new CIPAttributeREAL(112, 0F));
            cipAttrs.Add(new CIPAttributeREAL(113, 0F));
            cipAttrs.Add(new CIPAttributeREAL(114, 198.4865F));
            // 115 and 116 hold the same value, 1073.1096. They are separate literals, so editing
            // one leaves the other unchanged.
            cipAttrs.Add(new CIPAttributeREAL(115, 1073.1096F));
            cipAttrs.Add(new CIPAttributeREAL(116, 1073.1096F));
            cipAttrs.Add(new CIPAttributeUSINT(117, 0));
            cipAttrs.Add(new CIPAttributeDWORD(21, 1));
            cipAttrs.Add(new CIPAttributeREAL(22, 0.1F));
            cipAttrs.Add(new CIPAttributeREAL(215, 100F));
            cipAttrs.Add(new CIPAttributeREAL(216, 100F));
            cipAttrs.Add(new CIPAttributeREAL(227, 3.9256442F));
            cipAttrs.Add(new CIPAttributeREAL(228, 0.025945947F));
            cipAttrs.Add(new CIPAttributeREAL(231, 0F));
            cipAttrs.Add(new CIPAttributeREAL(232, 0F));
            cipAttrs.Add(new CIPAttributeREAL(421, 0F));
            cipAttrs.Add(new CIPAttributeREAL(423, 0F));
            cipAttrs.Add(new CIPAttributeREAL(193, 0F));
            cipAttrs.Add(new CIPAttributeREAL(194, 0F));
            cipAttrs.Add(new CIPAttributeREAL(195, 100F));
            cipAttrs.Add(new CIPAttributeREAL(196, 1F));
            cipAttrs.Add(new CIPAttributeREAL(200, 0.0005253502F));
            // The values 18.934385 and 75.73754 set under 197 and 198 appear again under 441 and
            // 461, and 18.934385 a third time under 169. Each copy is its own literal.
            cipAttrs.Add(new CIPAttributeREAL(197, 18.934385F));
            cipAttrs.Add(new CIPAttributeREAL(198, 75.73754F));
            cipAttrs.Add(new CIPAttributeREAL(321, 0F));
            // 325 and 326 are a positive and negative pair of the same magnitude, 311.35135, as
            // are 332 and 333 with 161.09589. That value also appears under 337 and 553.
            cipAttrs.Add(new CIPAttributeREAL(325, 311.35135F));
            cipAttrs.Add(new CIPAttributeREAL(326, -311.35135F));
            cipAttrs.Add(new CIPAttributeREAL(327, 210.16216F));
            // 2.3351352 is repeated under 471.
            cipAttrs.Add(new CIPAttributeREAL(329, 2.3351352F));
            cipAttrs.Add(new CIPAttributeREAL(332, 161.09589F));
            cipAttrs.Add(new CIPAttributeREAL(333, -161.09589F));
            cipAttrs.Add(new CIPAttributeREAL(334, 144.9863F));
            cipAttrs.Add(new CIPAttributeREAL(337, 161.09589F));
            cipAttrs.Add(new CIPAttributeREAL(338, 0.1F));
            cipAttrs.Add(new CIPAttributeREAL(352, 0F));
            // 356 is a 16-bit WORD, not a REAL, although it sits among REAL attributes. The class
            // chosen sets the data type, so changing the class changes the record, not just how
            // the literal is written.
            cipAttrs.Add(new CIPAttributeWORD(356, 2));
            // 118 and 119 share 5801.726, and 485 and 486 below share 3066.0276. Each pair is two
            // independent literals.
            cipAttrs.Add(new CIPAttributeREAL(118, 5801.726F));
            cipAttrs.Add(new CIPAttributeREAL(119, 5801.726F));
            cipAttrs.Add(new CIPAttributeDWORD(120, 7));
            cipAttrs.Add(new CIPAttributeREAL(44, 1F));
            cipAttrs.Add(new CIPAttributeREAL(485, 3066.0276F));
            cipAttrs.Add(new CIPAttributeREAL(486, 3066.0276F));
            cipAttrs.Add(new CIPAttributeREAL(442, 0F));
            cipAttrs.Add(new CIPAttributeREAL(445, 0F));
            cipAttrs.Add(new CIPAttributeBYTE(446, 0));
            cipAttrs.Add(new CIPAttributeREAL(465, 640.4295F));
            cipAttrs.Add(new CIPAttributeREAL(466, 0.01F));
            cipAttrs.Add(new CIPAttributeBYTE(467, 0));
            cipAttrs.Add(new CIPAttributeREAL(471, 2.3351352F));
            cipAttrs.Add(new CIPAttributeREAL(496, 0.27265152F));
            cipAttrs.Add(new CIPAttributeREAL(502, 600F));
            cipAttrs.Add(new CIPAttributeREAL(503, 500F));
            cipAttrs.Add(new CIPAttributeREAL(506, 1000000F));
            cipAttrs.Add(new CIPAttributeREAL(508, 200F));
            cipAttrs.Add(new CIPAttributeREAL(509, 0F));
            cipAttrs.Add(new CIPAttributeREAL(510, 10F));
            cipAttrs.Add(new CIPAttributeREAL(511, 0F));
            cipAttrs.Add(new CIPAttributeREAL(525, 0F));
            cipAttrs.Add(new CIPAttributeREAL(527, 0F));
            cipAttrs.Add(new CIPAttributeREAL(554, 1000F));
            cipAttrs.Add(new CIPAttributeUSINT(610, 1));
            cipAttrs.Add(new CIPAttributeUSINT(614, 0));
            cipAttrs.Add(new CIPAttributeREAL(615, 0.155F));
            cipAttrs.Add(new CIPAttributeREAL(616, 0.029F));
            cipAttrs.Add(new CIPAttributeREAL(628, 0F));
            cipAttrs.Add(new CIPAttributeREAL(636, 0F));
            cipAttrs.Add(new CIPAttributeUSINT(647, 0));
            cipAttrs.Add(new CIPAttributeUSINT(646, 0));
            // The byte array for 672 holds 64 entries; byte.MaxValue is 255. Its length comes only
            // from the number of literals listed.
            cipAttrs.Add(new CIPAttributeUINTLENGTH_BYTEARRAY(672, new byte[]
            {
        byte.MaxValue,
        byte.MaxValue,
        4,
        4,
        2,
        4,
        byte.MaxValue,
        4,
        2,
        2,
        4,
        4,
        byte.MaxValue,
        4,
        2,
        byte.MaxValue,
        4,
        byte.MaxValue,
        byte.MaxValue,
        byte.MaxValue,
        byte.MaxValue,
        byte.MaxValue,
        2,
        byte.MaxValue,
        byte.MaxValue,
        byte.MaxValue,
        byte.MaxValue,
        4,
        byte.MaxValue,
        byte.MaxValue,
        byte.MaxValue,
        byte.MaxValue,
        2,
        4,
        2,
        4,
        byte.MaxValue,
        2,
        4,
        byte.MaxValue,
        2,
        4,
        byte.MaxValue,
        4,
        2,
        4,
        2,
        4,
        byte.MaxValue,
        2,
        2,
        2,
        byte.MaxValue,
        byte.MaxValue,
        2,
        1,
        2,
        2,
        byte.MaxValue,
        byte.MaxValue,
        byte.MaxValue,
        2,
        byte.MaxValue,
        byte.MaxValue
            }));
            // The array for 908 also holds 64 entries. Apart from a few entries near the start and
            // two further on, all of them are 255.
            cipAttrs.Add(new CIPAttributeUINTLENGTH_BYTEARRAY(908, new byte[]
            {
        byte.MaxValue,
        4,
        2,
        byte.MaxValue,
        byte.MaxValue,
        4,
        1,
        4,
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
        4,
        byte.MaxValue,
        4,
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
            cipAttrs.Add(new CIPAttributeREAL(695, 120F));
            cipAttrs.Add(new CIPAttributeREAL(697, 110F));
            cipAttrs.Add(new CIPAttributeREAL(699, 110F));
            cipAttrs.Add(new CIPAttributeREAL(781, 0F));
            cipAttrs.Add(new CIPAttributeREAL(782, 0F));
            cipAttrs.Add(new CIPAttributeREAL(790, 0F));
            cipAttrs.Add(new CIPAttributeREAL(825, 0F));
            cipAttrs.Add(new CIPAttributeREAL(827, 0F));
            cipAttrs.Add(new CIPAttributeREAL(828, 1F));
            cipAttrs.Add(new CIPAttributeREAL(562, 100F));
            // 5610 is passed as a UDINT; it would not fit the 8-bit USINT, whose range is 0 to
            // 255.
            cipAttrs.Add(new CIPAttributeUDINT(1314, 5610));
            cipAttrs.Add(new CIPAttributeUSINT(1316, 0));
            cipAttrs.Add(new CIPAttributeUSINT(1317, 0));
            cipAttrs.Add(new CIPAttributeREAL(1318, 400F));
            cipAttrs.Add(new CIPAttributeREAL(1319, 14.6F));
            cipAttrs.Add(new CIPAttributeREAL(1320, 23.52F));
            cipAttrs.Add(new CIPAttributeREAL(1321, 7.5398226F));
            cipAttrs.Add(new CIPAttributeREAL(1322, 100F));
            cipAttrs.Add(new CIPAttributeUSINT(1323, 0));
            cipAttrs.Add(new CIPAttributeREAL(1324, 0F));
            cipAttrs.Add(new CIPAttributeREAL(1325, 70F));
            cipAttrs.Add(new CIPAttributeREAL(1326, 1F));
            cipAttrs.Add(new CIPAttributeREAL(1327, 0.31F));
            cipAttrs.Add(new CIPAttributeREAL(1328, 0.0046F));
            // 1329 uses UINT, a 16-bit unsigned type, for the value 10.
            cipAttrs.Add(new CIPAttributeUINT(1329, 10));
            // 0.007799 is repeated under 206, as a separate literal.
            cipAttrs.Add(new CIPAttributeREAL(1330, 0.007799F));
            cipAttrs.Add(new CIPAttributeREAL(1331, 5400F));
            cipAttrs.Add(new CIPAttributeREAL(1332, 5400F));
            cipAttrs.Add(new CIPAttributeREAL(1339, 18F));
            cipAttrs.Add(new CIPAttributeREAL(1340, 1.231F));
            cipAttrs.Add(new CIPAttributeREAL(1341, 74.37426F));
            cipAttrs.Add(new CIPAttributeUSINT(1411, 0));
            cipAttrs.Add(new CIPAttributeUSINT(1414, 0));
            cipAttrs.Add(new CIPAttributeUSINT(1415, 1));
            // 524288 fits the 32-bit unsigned UDINT; it exceeds 65535, the largest 16-bit unsigned
            // value.
            cipAttrs.Add(new CIPAttributeUDINT(1416, 524288));
            cipAttrs.Add(new CIPAttributeUDINT(1417, 1));
            cipAttrs.Add(new CIPAttributeUDINT(1418, 1));
            cipAttrs.Add(new CIPAttributeREAL(1434, 8148.733F));
            cipAttrs.Add(new CIPAttributeREAL(1435, 0F));
            // An eight-element float array whose elements are all 100; its length is fixed only by
            // the literals listed.
            cipAttrs.Add(new CIPAttributeUINTLENGTH_REALARRAY(2310, new float[]
            {
        100F,
        100F,
        100F,
        100F,
        100F,
        100F,
        100F,
        100F
            }));
            cipAttrs.Add(new CIPAttributeUINT(2403, 1));
            cipAttrs.Add(new CIPAttributeUINT(2404, 1));
            // A UINT array of seven 16-bit values, each within ushort's range of 0 to 65535.
            cipAttrs.Add(new CIPAttributeUINTLENGTH_UINTARRAY(46, new ushort[]
            {
        520,
        259,
        131,
        1402,
        493,
        494,
        135
            }));
            // A single value is still passed as a one-element ushort array, so 47 uses the same
            // array wrapper as 46 rather than a scalar UINT.
            cipAttrs.Add(new CIPAttributeUINTLENGTH_UINTARRAY(47, new ushort[]
            {
        491
            }));
            cipAttrs.Add(new CIPAttributeUSINT(70, 0));
            cipAttrs.Add(new CIPAttributeUSINT(1370, 2));
            cipAttrs.Add(new CIPAttributeUSINT(1373, 0));
            cipAttrs.Add(new CIPAttributeUSINT(71, 0));
            cipAttrs.Add(new CIPAttributeREAL(72, 360F));
            cipAttrs.Add(new CIPAttributeREAL(73, 1F));
            cipAttrs.Add(new CIPAttributeREAL(74, 1F));
            cipAttrs.Add(new CIPAttributeREAL(75, 1F));
            cipAttrs.Add(new CIPAttributeREAL(76, 1000F));
            cipAttrs.Add(new CIPAttributeDINT(78, 360000));
            cipAttrs.Add(new CIPAttributeUSINT(79, 0));
            cipAttrs.Add(new CIPAttributeREAL(170, 0F));
            cipAttrs.Add(new CIPAttributeREAL(171, 0F));
            cipAttrs.Add(new CIPAttributeREAL(187, 0F));
            cipAttrs.Add(new CIPAttributeREAL(188, 0F));
            // This repeats 1330's value, 0.007799.
            cipAttrs.Add(new CIPAttributeREAL(206, 0.007799F));
            cipAttrs.Add(new CIPAttributeUSINT(190, 0));
            cipAttrs.Add(new CIPAttributeUSINT(191, 0));
            cipAttrs.Add(new CIPAttributeUSINT(201, 1));
            cipAttrs.Add(new CIPAttributeUSINT(202, 1));
            cipAttrs.Add(new CIPAttributeUSINT(250, 2));
            cipAttrs.Add(new CIPAttributeREAL(498, 0F));
            cipAttrs.Add(new CIPAttributeREAL(499, 0F));
            cipAttrs.Add(new CIPAttributeREAL(500, 0F));
            cipAttrs.Add(new CIPAttributeREAL(441, 18.934385F));
            cipAttrs.Add(new CIPAttributeREAL(461, 75.73754F));
            cipAttrs.Add(new CIPAttributeREAL(462, 0F));
            cipAttrs.Add(new CIPAttributeUDINT(706, 1));
            cipAttrs.Add(new CIPAttributeREAL(707, 100F));
            cipAttrs.Add(new CIPAttributeUDINT(708, 4));
            // A 32-entry byte array for 29: only the second and third entries are 2, and the rest
            // are 255.
            cipAttrs.Add(new CIPAttributeUINTLENGTH_BYTEARRAY(29, new byte[]
            {
        byte.MaxValue,
        2,
        2,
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
            cipAttrs.Add(new CIPAttributeUSINT(92, 0));
            cipAttrs.Add(new CIPAttributeREAL(205, 0F));
            cipAttrs.Add(new CIPAttributeREAL(186, 0F));
            // 93 and 94 form a symmetric pair, 180 and -180.
            cipAttrs.Add(new CIPAttributeREAL(93, 180F));
            cipAttrs.Add(new CIPAttributeREAL(94, -180F));
            // 189 is a WORD holding 323, which needs 16 bits and would not fit a USINT.
            cipAttrs.Add(new CIPAttributeWORD(189, 323));
            cipAttrs.Add(new CIPAttributeREAL(561, 0F));
            cipAttrs.Add(new CIPAttributeREAL(169, 18.934385F));
            cipAttrs.Add(new CIPAttributeREAL(469, 0F));
            // DINT is a signed 32-bit type; 13875 and 100 sit well within its range.
            cipAttrs.Add(new CIPAttributeDINT(1371, 13875));
            cipAttrs.Add(new CIPAttributeDINT(1372, 100));
            cipAttrs.Add(new CIPAttributeREAL(1374, 1F));
            cipAttrs.Add(new CIPAttributeUSINT(1375, 0));
            cipAttrs.Add(new CIPAttributeREAL(1376, 1F));
            cipAttrs.Add(new CIPAttributeUSINT(1377, 0));
            cipAttrs.Add(new CIPAttributeREAL(252, 366.76855F));
            cipAttrs.Add(new CIPAttributeREAL(253, 0.000505819F));
            cipAttrs.Add(new CIPAttributeREAL(254, 57F));
            cipAttrs.Add(new CIPAttributeREAL(109, 1F));
            cipAttrs.Add(new CIPAttributeUSINT(111, 1));
            cipAttrs.Add(new CIPAttributeUSINT(203, 0));
            cipAttrs.Add(new CIPAttributeREAL(204, 1F));
            cipAttrs.Add(new CIPAttributeREAL(553, 161.09589F));
            cipAttrs.Add(new CIPAttributeUSINT(563, 0));
            cipAttrs.Add(new CIPAttributeUSINT(805, 2));
            cipAttrs.Add(new CIPAttributeREAL(806, 200F));
            cipAttrs.Add(new CIPAttributeREAL(807, 0F));
            cipAttrs.Add(new CIPAttributeREAL(809, 0.5F));
            cipAttrs.Add(new CIPAttributeDWORD(108, 2));
            cipAttrs.Add(new CIPAttributeUSINT(590, 0));
            cipAttrs.Add(new CIPAttributeREAL(591, 0F));
            cipAttrs.Add(new CIPAttributeREAL(592, 0F));
            cipAttrs.Add(new CIPAttributeREAL(594, 0F));
            cipAttrs.Add(new CIPAttributeREAL(608, 1F));
            cipAttrs.Add(new CIPAttributeREAL(609, 0F));
            cipAttrs.Add(new CIPAttributeUSINT(836, 1));
            cipAttrs.Add(new CIPAttributeREAL(837, 4000F));
            cipAttrs.Add(new CIPAttributeREAL(838, 360F));
            cipAttrs.Add(new CIPAttributeREAL(839, 5F));
            cipAttrs.Add(new CIPAttributeREAL(617, 0F));
            cipAttrs.Add(new CIPAttributeUSINT(765, 1));
            cipAttrs.Add(new CIPAttributeREAL(255, 730F));
            cipAttrs.Add(new CIPAttributeUSINT(618, 1));
            cipAttrs.Add(new CIPAttributeUSINT(759, 0));
            cipAttrs.Add(new CIPAttributeUSINT(766, 0));
            cipAttrs.Add(new CIPAttributeUSINT(767, 0));
            cipAttrs.Add(new CIPAttributeUSINT(589, 0));
            cipAttrs.Add(new CIPAttributeREAL(1074, 1F));
            cipAttrs.Add(new CIPAttributeREAL(1075, 1000F));
            cipAttrs.Add(new CIPAttributeREAL(1076, 460F));
            cipAttrs.Add(new CIPAttributeREAL(1077, 600F));
            cipAttrs.Add(new CIPAttributeUSINT(1008, 0));
            cipAttrs.Add(new CIPAttributeREAL(768, 7F));
            cipAttrs.Add(new CIPAttributeREAL(769, 0.707F));
            cipAttrs.Add(new CIPAttributeREAL(770, 0F));
            cipAttrs.Add(new CIPAttributeREAL(771, 1F));
            cipAttrs.Add(new CIPAttributeREAL(772, 0F));
            cipAttrs.Add(new CIPAttributeREAL(773, 0.707F));
            cipAttrs.Add(new CIPAttributeREAL(774, 0F));
            cipAttrs.Add(new CIPAttributeREAL(775, 1F));
            cipAttrs.Add(new CIPAttributeREAL(512, 0F));
            cipAttrs.Add(new CIPAttributeREAL(513, 0F));
            cipAttrs.Add(new CIPAttributeREAL(514, 0F));
            // 852 through 863 repeat the triplet 0.707, 0 and 1 four times, and the same triplet
            // also appears under 769–771, 773–775 and 866–868. Each is a separate literal, so
            // changing one group leaves the others as they are.
            cipAttrs.Add(new CIPAttributeREAL(852, 0.707F));
            cipAttrs.Add(new CIPAttributeREAL(853, 0F));
            cipAttrs.Add(new CIPAttributeREAL(854, 1F));
            cipAttrs.Add(new CIPAttributeREAL(855, 0.707F));
            cipAttrs.Add(new CIPAttributeREAL(856, 0F));
            cipAttrs.Add(new CIPAttributeREAL(857, 1F));
            cipAttrs.Add(new CIPAttributeREAL(858, 0.707F));
            cipAttrs.Add(new CIPAttributeREAL(859, 0F));
            cipAttrs.Add(new CIPAttributeREAL(860, 1F));
            cipAttrs.Add(new CIPAttributeREAL(861, 0.707F));
            cipAttrs.Add(new CIPAttributeREAL(862, 0F));
            cipAttrs.Add(new CIPAttributeREAL(863, 1F));
            // 845 is a USINT holding 4, placed ahead of a run of REAL attributes.
            cipAttrs.Add(new CIPAttributeUSINT(845, 4));
            cipAttrs.Add(new CIPAttributeREAL(846, 0.1F));
            cipAttrs.Add(new CIPAttributeREAL(847, 151.47508F));
            cipAttrs.Add(new CIPAttributeREAL(848, 0.707F));
            cipAttrs.Add(new CIPAttributeREAL(849, 0.707F));
            cipAttrs.Add(new CIPAttributeREAL(1018, 0F));
            cipAttrs.Add(new CIPAttributeREAL(819, 46.702705F));
            cipAttrs.Add(new CIPAttributeREAL(820, 100F));
            cipAttrs.Add(new CIPAttributeREAL(821, 1F));
            cipAttrs.Add(new CIPAttributeREAL(822, 0F));
            cipAttrs.Add(new CIPAttributeREAL(823, 0F));
            cipAttrs.Add(new CIPAttributeREAL(865, 0F));
            cipAttrs.Add(new CIPAttributeREAL(866, 0.707F));
            cipAttrs.Add(new CIPAttributeREAL(867, 0F));
            cipAttrs.Add(new CIPAttributeREAL(868, 1F));
            // This is the last attribute added, so anything appended after it ends up at the end
            // of the array handed to the record.
            cipAttrs.Add(new CIPAttributeUSINT(77, 1));
            // AxisRepositoryRecord takes count, drive, name and version in that order, unlike the
            // key's order of name, version, drive and count. The two strings and the two ints
            // share types, so swapping DriveName with FileName, or UserCount with FileVer, would
            // compile and build a mismatched record.
            return new AxisRepositoryRecord(UserCount, DriveName, FileName, FileVer, accBits, cipAttrs.ToArray());
        }
    }
}
