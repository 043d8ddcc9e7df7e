/*
 * Builds one version-2 axis record and sets up the table's two lookups from keys to record
 * builders. The record method packs fixed identity values, four arrays of 32-bit words wrapped in
 * an AccessBits, and an ordered list of typed CIP attributes into an AxisRepositoryRecord. The
 * constructor fills two dictionaries. One maps version-0 keys to the same keys at version 2. The
 * other maps each versioned key to a parameterless method that creates its record when invoked.
 * All six version-2 targets of the first map also appear as keys in the second, and GetThisTable
 * hands out a new table on each call.
 */
using System;
using System.Collections.Generic;

namespace ApplicationParameterManagement
{
public partial class SolrenexRebelS6075c : ARepositoryTable
{

    #region Axis records

    /// <summary>
    /// Builds a new record on every call with nothing cached: the arrays, the list and every
    /// attribute object are allocated inside the call, so two calls never share them. It is static
    /// and parameterless, which lets the constructor store it directly as a
    /// Func&lt;IRepositoryRecord&gt;.
    /// </summary>
    private static IRepositoryRecord Get_Solrenex_RebelS6_075c_J6_V2_2198_D006_ERS3_13()
    {
        // These four values are the record's identity and match, field for field, the APMAxisKey
        // that registers this method at version 2 in the constructor. Changing one here without
        // the key would make the record disagree with the key it is fetched by.
        string peerMOType = "Solrenex_RebelS6_075c_J6";
        int version = 2;
        string cascadeMO = "2198-D006-ERS3";
        // Held as uint but cast to int when the record is created. 13 converts unchanged. A value
        // above int.MaxValue would wrap to a negative number in the default unchecked context, or
        // throw if checked arithmetic is enabled.
        uint segmentID = 13;

        // component and mask hold five 32-bit words each (160 bits), and the next two arrays hold
        // twenty each. The words are stored as signed ints, so hex literals above 0x7FFFFFFF need
        // unchecked casts that keep the bit pattern. For example, the uint literal 0xF7FFFFFF
        // becomes the int -134217729 with the same bits. Without unchecked, that constant cast
        // would not compile.
        int[] component = { unchecked((int)0x00001A1F), unchecked((int)0x02001600), unchecked((int)0x00000400), unchecked((int)0x1FFE0580), unchecked((int)0x0000039E), };
        int[] mask = { unchecked((int)0xF7FFFFFF), unchecked((int)0x30FF9FBF), unchecked((int)0xEFFFFDFF), unchecked((int)0x00006FFF), unchecked((int)0x00000000), };
        // Twenty words, of which the last four are zero, so those trailing words carry no set
        // bits.
        int[] mutexRequestedAccessibility = { unchecked((int)0xC0000002), unchecked((int)0x000FFC7F), unchecked((int)0xFB023F80), unchecked((int)0x1FFFC8FF), unchecked((int)0x04080280), unchecked((int)0xDE600000), unchecked((int)0x8DE21FE7), unchecked((int)0x3F000F02), unchecked((int)0xFF07C9E8), unchecked((int)0xFFFFFFFF), unchecked((int)0xFDFFFFFF), unchecked((int)0x0000000E), unchecked((int)0xFFFFFE00), unchecked((int)0xFFFFFFFF), unchecked((int)0xFFFFFFFF), unchecked((int)0x00000007), unchecked((int)0x00000000), unchecked((int)0x00000000), unchecked((int)0x00000000), unchecked((int)0x00000000), };
        // Also twenty words, here with the last nine zero. The length matches
        // mutexRequestedAccessibility as written.
        int[] latentAndPendingChanges = { unchecked((int)0x00038070), unchecked((int)0xFF7BF76E), unchecked((int)0xD3F00073), unchecked((int)0x00120980), unchecked((int)0x0F800090), unchecked((int)0x0000A76F), unchecked((int)0x00001F00), unchecked((int)0x3003E7FB), unchecked((int)0x00144008), unchecked((int)0x000FFF50), unchecked((int)0x001FC7FF), unchecked((int)0x00000000), unchecked((int)0x00000000), unchecked((int)0x00000000), unchecked((int)0x00000000), unchecked((int)0x00000000), unchecked((int)0x00000000), unchecked((int)0x00000000), unchecked((int)0x00000000), unchecked((int)0x00000000), };

        // AccessBits receives the arrays by position, so the order component, mask,
        // mutexRequestedAccessibility, latentAndPendingChanges must be kept. Swapping two
        // arguments would silently assign the words to the wrong slots, since all four are int
        // arrays.
        AccessBits AccessibilityBitsDataMask = new AccessBits(component, mask, mutexRequestedAccessibility, latentAndPendingChanges);

        // Declared unassigned and set only from attributes at the end. Both names then refer to
        // the same single list.
        List<ICIPAttribute> allAttributes;

        // Each attribute pairs a numeric ID with a value whose type is set by the class chosen
        // (USINT, REAL, STRING, DINT, WORD, array forms and so on). Items are added in a fixed
        // order that is not sorted by ID. For example, 1313 follows 31, and 46 comes well after
        // 1435. ToArray at the end keeps this order in the record.
        List<ICIPAttribute> attributes = new List<ICIPAttribute>();
        attributes.Add(new CIPAttributeUSINT(30, 2));
        attributes.Add(new CIPAttributeUSINT(31, 2));
        // A plain int literal is passed here, while later USINT entries use unchecked((byte)...)
        // casts. Both forms supply a constant in the 0 to 255 range.
        attributes.Add(new CIPAttributeUSINT(1313, 0));
        attributes.Add(new CIPAttributeSTRING(251, "<none>"));
        attributes.Add(new CIPAttributeUSINT(1413, 8));
        attributes.Add(new CIPAttributeUSINT(1315, 1));
        attributes.Add(new CIPAttributeUSINT(45, 0));
        attributes.Add(new CIPAttributeREAL(82, 1000.000f));
        attributes.Add(new CIPAttributeSTRING(80, "Degrees"));
        attributes.Add(new CIPAttributeREAL(81, 0.250f));
        attributes.Add(new CIPAttributeDINT(84, 1000000));
        attributes.Add(new CIPAttributeUSINT(85, 0));
        attributes.Add(new CIPAttributeUSINT(86, 1));
        attributes.Add(new CIPAttributeUSINT(87, 0));
        // DWORD takes a uint, so hex constants are wrapped in an unchecked cast. Every value given
        // here fits, so the cast leaves it unchanged.
        attributes.Add(new CIPAttributeDWORD(88, unchecked((uint)0x00000000)));
        attributes.Add(new CIPAttributeREAL(89, 0.000f));
        attributes.Add(new CIPAttributeREAL(90, 0.000f));
        attributes.Add(new CIPAttributeREAL(112, 0.000f));
        attributes.Add(new CIPAttributeREAL(113, 0.000f));
        // 2040.0002f and 24.000002f (IDs 329 and 471) are distinct floats, one or two
        // representable steps above 2040f and 24f. Rewriting them as rounder literals would change
        // the stored value.
        attributes.Add(new CIPAttributeREAL(114, 2040.0002f));
        attributes.Add(new CIPAttributeREAL(115, 4000.000f));
        attributes.Add(new CIPAttributeREAL(116, 4000.000f));
        attributes.Add(new CIPAttributeUSINT(117, 0));
        attributes.Add(new CIPAttributeDWORD(21, unchecked((uint)0x00000001)));
        attributes.Add(new CIPAttributeREAL(22, 0.100f));
        attributes.Add(new CIPAttributeREAL(215, 100.000f));
        attributes.Add(new CIPAttributeREAL(216, 100.000f));
        attributes.Add(new CIPAttributeREAL(227, 40.3469f));
        attributes.Add(new CIPAttributeREAL(228, 0.24000001f));
        attributes.Add(new CIPAttributeREAL(231, 0.000f));
        attributes.Add(new CIPAttributeREAL(232, 0.000f));
        attributes.Add(new CIPAttributeREAL(421, 0.000f));
        attributes.Add(new CIPAttributeREAL(423, 0.000f));
        attributes.Add(new CIPAttributeREAL(193, 5.000f));
        attributes.Add(new CIPAttributeREAL(194, 50.000f));
        attributes.Add(new CIPAttributeREAL(195, 100.000f));
        attributes.Add(new CIPAttributeREAL(196, 1.000f));
        attributes.Add(new CIPAttributeREAL(200, 0.0005253502f));
        // 18.934385f also appears for IDs 441 and 169, and 75.73754f for ID 461. Each is its own
        // literal, so editing one leaves the matching values untouched.
        attributes.Add(new CIPAttributeREAL(197, 18.934385f));
        attributes.Add(new CIPAttributeREAL(198, 75.73754f));
        attributes.Add(new CIPAttributeREAL(321, 0.000f));
        attributes.Add(new CIPAttributeREAL(325, 2880.0002f));
        // Each value here is the negation of the one for ID 325, as 333 is of 332 and 94 of 93.
        // These are separate literals, so the sign pairs hold only if both are edited together.
        attributes.Add(new CIPAttributeREAL(326, -2880.0002f));
        attributes.Add(new CIPAttributeREAL(327, 2160.0002f));
        attributes.Add(new CIPAttributeREAL(329, 24.000002f));
        attributes.Add(new CIPAttributeREAL(332, 100.000f));
        attributes.Add(new CIPAttributeREAL(333, -100.000f));
        attributes.Add(new CIPAttributeREAL(334, 90.000f));
        attributes.Add(new CIPAttributeREAL(337, 100.000f));
        attributes.Add(new CIPAttributeREAL(338, 1.000f));
        attributes.Add(new CIPAttributeREAL(352, 0.000f));
        // WORD takes a ushort. The unchecked cast of the constant 2 is in range and changes
        // nothing.
        attributes.Add(new CIPAttributeWORD(356, unchecked((ushort)2)));
        // IDs 118 and 119 carry the same value, as do 485 and 486. Each pair is written as two
        // literals.
        attributes.Add(new CIPAttributeREAL(118, 4302855.500f));
        attributes.Add(new CIPAttributeREAL(119, 4302855.500f));
        attributes.Add(new CIPAttributeDWORD(120, unchecked((uint)0x00000007)));
        attributes.Add(new CIPAttributeREAL(44, 1.000f));
        attributes.Add(new CIPAttributeREAL(485, 267685.875f));
        attributes.Add(new CIPAttributeREAL(486, 267685.875f));
        attributes.Add(new CIPAttributeREAL(442, 1.900f));
        attributes.Add(new CIPAttributeREAL(445, 0.000f));
        attributes.Add(new CIPAttributeBYTE(446, unchecked((byte)0x00)));
        attributes.Add(new CIPAttributeREAL(465, 750.000f));
        attributes.Add(new CIPAttributeREAL(466, 0.010f));
        attributes.Add(new CIPAttributeBYTE(467, unchecked((byte)0x00)));
        attributes.Add(new CIPAttributeREAL(471, 24.000002f));
        attributes.Add(new CIPAttributeREAL(496, 0.017931467f));
        attributes.Add(new CIPAttributeREAL(502, 1514.7507f));
        attributes.Add(new CIPAttributeREAL(503, 0.000f));
        attributes.Add(new CIPAttributeREAL(506, 1000000.000f));
        attributes.Add(new CIPAttributeREAL(508, 200.000f));
        attributes.Add(new CIPAttributeREAL(509, 0.000f));
        attributes.Add(new CIPAttributeREAL(510, 10.000f));
        attributes.Add(new CIPAttributeREAL(511, 0.000f));
        attributes.Add(new CIPAttributeREAL(525, 0.000f));
        attributes.Add(new CIPAttributeREAL(527, 0.000f));
        attributes.Add(new CIPAttributeREAL(554, 1000.000f));
        // From here on, USINT values are written as byte casts of hex constants. 0x01 and 0x00 are
        // simply 1 and 0, so the unchecked has no effect.
        attributes.Add(new CIPAttributeUSINT(610, unchecked((byte)0x01)));
        attributes.Add(new CIPAttributeUSINT(614, unchecked((byte)0x00)));
        attributes.Add(new CIPAttributeREAL(615, 0.300f));
        attributes.Add(new CIPAttributeREAL(616, 0.300f));
        attributes.Add(new CIPAttributeREAL(628, 0.000f));
        attributes.Add(new CIPAttributeREAL(636, 0.000f));
        attributes.Add(new CIPAttributeUSINT(647, unchecked((byte)0x00)));
        attributes.Add(new CIPAttributeUSINT(646, unchecked((byte)0x00)));
        // A 64-byte array whose length is fixed by its initializer. Every element fits in a byte,
        // so unchecked alters no value. A fresh array is made on each call, so two records never
        // share it.
        attributes.Add(new CIPAttributeUINTLENGTH_BYTEARRAY(672, new byte[]
        { unchecked((byte)0xFF), unchecked((byte)0xFF), unchecked((byte)0x04), unchecked((byte)0x04), unchecked((byte)0x02),
            unchecked((byte)0x04), unchecked((byte)0xFF), unchecked((byte)0x04), unchecked((byte)0x02), unchecked((byte)0x02),
            unchecked((byte)0x04), unchecked((byte)0x04), unchecked((byte)0xFF), unchecked((byte)0x04), unchecked((byte)0x02),
            unchecked((byte)0xFF), unchecked((byte)0xFF), unchecked((byte)0xFF), unchecked((byte)0xFF), unchecked((byte)0xFF),
            unchecked((byte)0xFF), unchecked((byte)0xFF), unchecked((byte)0x02), unchecked((byte)0xFF), unchecked((byte)0xFF),
            unchecked((byte)0xFF), unchecked((byte)0xFF), unchecked((byte)0x04), unchecked((byte)0xFF), unchecked((byte)0xFF),
            unchecked((byte)0xFF), unchecked((byte)0xFF), unchecked((byte)0x02), unchecked((byte)0x04), unchecked((byte)0x02),
            unchecked((byte)0x04), unchecked((byte)0xFF), unchecked((byte)0x02), unchecked((byte)0x04), unchecked((byte)0xFF),
            unchecked((byte)0x02), unchecked((byte)0x04), unchecked((byte)0xFF), unchecked((byte)0x04), unchecked((byte)0x02),
            unchecked((byte)0x04), unchecked((byte)0x02), unchecked((byte)0x04), unchecked((byte)0xFF), unchecked((byte)0x02),
            unchecked((byte)0x02), unchecked((byte)0x02), unchecked((byte)0xFF), unchecked((byte)0xFF), unchecked((byte)0x02),
            unchecked((byte)0x01), unchecked((byte)0x02), unchecked((byte)0x02), unchecked((byte)0xFF), unchecked((byte)0xFF),
            unchecked((byte)0xFF), unchecked((byte)0x02), unchecked((byte)0xFF), unchecked((byte)0xFF), }));
        // Another 64-byte array, the same length as the one for ID 672, made up mostly of 0xFF
        // entries.
        attributes.Add(new CIPAttributeUINTLENGTH_BYTEARRAY(908, new byte[]
        { unchecked((byte)0xFF), unchecked((byte)0x04), unchecked((byte)0x02), unchecked((byte)0xFF), unchecked((byte)0xFF),
            unchecked((byte)0x04), unchecked((byte)0x01), unchecked((byte)0x04), unchecked((byte)0xFF), unchecked((byte)0xFF),
            unchecked((byte)0xFF), unchecked((byte)0xFF), unchecked((byte)0xFF), unchecked((byte)0xFF), unchecked((byte)0xFF),
            unchecked((byte)0xFF), unchecked((byte)0xFF), unchecked((byte)0xFF), unchecked((byte)0xFF), unchecked((byte)0xFF),
            unchecked((byte)0xFF), unchecked((byte)0xFF), unchecked((byte)0xFF), unchecked((byte)0xFF), unchecked((byte)0xFF),
            unchecked((byte)0xFF), unchecked((byte)0x04), unchecked((byte)0xFF), unchecked((byte)0x04), unchecked((byte)0xFF),
            unchecked((byte)0xFF), unchecked((byte)0xFF), unchecked((byte)0xFF), unchecked((byte)0xFF), unchecked((byte)0xFF),
            unchecked((byte)0xFF), unchecked((byte)0xFF), unchecked((byte)0xFF), unchecked((byte)0xFF), unchecked((byte)0xFF),
            unchecked((byte)0xFF), unchecked((byte)0xFF), unchecked((byte)0xFF), unchecked((byte)0xFF), unchecked((byte)0xFF),
            unchecked((byte)0xFF), unchecked((byte)0xFF), unchecked((byte)0xFF), unchecked((byte)0xFF), unchecked((byte)0xFF),
            unchecked((byte)0xFF), unchecked((byte)0xFF), unchecked((byte)0xFF), unchecked((byte)0xFF), unchecked((byte)0xFF),
            unchecked((byte)0xFF), unchecked((byte)0xFF), unchecked((byte)0xFF), unchecked((byte)0xFF), unchecked((byte)0xFF),
            unchecked((byte)0xFF), unchecked((byte)0xFF), unchecked((byte)0xFF), unchecked((byte)0xFF), }));
        attributes.Add(new CIPAttributeREAL(695, 120.000f));
        attributes.Add(new CIPAttributeREAL(697, 110.000f));
        attributes.Add(new CIPAttributeREAL(699, 110.000f));
        attributes.Add(new CIPAttributeREAL(781, 0.000f));
        attributes.Add(new CIPAttributeREAL(782, 0.000f));
        attributes.Add(new CIPAttributeREAL(790, 0.000f));
        attributes.Add(new CIPAttributeREAL(825, 0.000f));
        attributes.Add(new CIPAttributeREAL(827, 0.000f));
        attributes.Add(new CIPAttributeREAL(828, 1.000f));
        attributes.Add(new CIPAttributeREAL(562, 100.000f));
        // UDINT takes a uint. The hex constant fits, so the unchecked cast passes it through
        // unchanged.
        attributes.Add(new CIPAttributeUDINT(1314, unchecked((uint)0x000015EC)));
        attributes.Add(new CIPAttributeUSINT(1316, 0));
        attributes.Add(new CIPAttributeUSINT(1317, 0));
        attributes.Add(new CIPAttributeREAL(1318, 230.000f));
        attributes.Add(new CIPAttributeREAL(1319, 1.022f));
        attributes.Add(new CIPAttributeREAL(1320, 1.022f));
        attributes.Add(new CIPAttributeREAL(1321, 0.099902645f));
        attributes.Add(new CIPAttributeREAL(1322, 100.000f));
        attributes.Add(new CIPAttributeUSINT(1323, 0));
        attributes.Add(new CIPAttributeREAL(1324, 0.000f));
        attributes.Add(new CIPAttributeREAL(1325, 108.000f));
        attributes.Add(new CIPAttributeREAL(1326, 1.065f));
        attributes.Add(new CIPAttributeREAL(1327, 12.660f));
        attributes.Add(new CIPAttributeREAL(1328, 0.01533f));
        attributes.Add(new CIPAttributeUINT(1329, unchecked((ushort)10)));
        // 7e-06f is a float in exponent form. The same literal is used again for ID 206.
        attributes.Add(new CIPAttributeREAL(1330, 7e-06f));
        attributes.Add(new CIPAttributeREAL(1331, 6000.000f));
        attributes.Add(new CIPAttributeREAL(1332, 6000.000f));
        attributes.Add(new CIPAttributeREAL(1339, 0.320f));
        attributes.Add(new CIPAttributeREAL(1340, 0.240f));
        attributes.Add(new CIPAttributeREAL(1341, 14.5145855f));
        attributes.Add(new CIPAttributeUSINT(1411, unchecked((byte)0x00)));
        attributes.Add(new CIPAttributeUSINT(1414, unchecked((byte)0x00)));
        attributes.Add(new CIPAttributeUSINT(1415, unchecked((byte)0x01)));
        attributes.Add(new CIPAttributeUDINT(1416, unchecked((uint)0x00080000)));
        attributes.Add(new CIPAttributeUDINT(1417, unchecked((uint)0x00000001)));
        attributes.Add(new CIPAttributeUDINT(1418, unchecked((uint)0x0000FFFF)));
        attributes.Add(new CIPAttributeREAL(1434, 8148.733f));
        attributes.Add(new CIPAttributeREAL(1435, 0.000f));
        // Eight REAL entries, all 100.000f. The float[] initializer fixes the count at eight.
        attributes.Add(new CIPAttributeUINTLENGTH_REALARRAY(2310, new float[]
        {
            100.000f, 
            100.000f, 
            100.000f, 
            100.000f, 
            100.000f, 
            100.000f, 
            100.000f, 
            100.000f
        }));
        attributes.Add(new CIPAttributeUINT(2403, unchecked((ushort)1)));
        attributes.Add(new CIPAttributeUINT(2404, unchecked((ushort)1)));
        // Seven 16-bit entries. The ushort[] initializer fixes the count, and each hex constant
        // fits in 16 bits.
        attributes.Add(new CIPAttributeUINTLENGTH_UINTARRAY(46, new ushort[]
        {
            0x0208, 
            0x0103, 
            0x0083, 
            0x057A, 
            0x01ED, 
            0x01EE, 
            0x0087
        }));
        // A single entry is still passed as a one-element array, keeping the same attribute class
        // as ID 46.
        attributes.Add(new CIPAttributeUINTLENGTH_UINTARRAY(47, new ushort[]
        {
            0x01EB
        }));
        attributes.Add(new CIPAttributeUSINT(70, unchecked((byte)0x00)));
        attributes.Add(new CIPAttributeUSINT(1370, unchecked((byte)0x02)));
        attributes.Add(new CIPAttributeUSINT(1373, unchecked((byte)0x00)));
        attributes.Add(new CIPAttributeUSINT(71, unchecked((byte)0x00)));
        attributes.Add(new CIPAttributeREAL(72, 360.000f));
        attributes.Add(new CIPAttributeREAL(73, 1.000f));
        attributes.Add(new CIPAttributeREAL(74, 1.000f));
        attributes.Add(new CIPAttributeREAL(75, 1.000f));
        attributes.Add(new CIPAttributeREAL(76, 1000.000f));
        attributes.Add(new CIPAttributeDINT(78, 360000));
        attributes.Add(new CIPAttributeUSINT(79, unchecked((byte)0x01)));
        attributes.Add(new CIPAttributeREAL(170, 0.000f));
        attributes.Add(new CIPAttributeREAL(171, 0.000f));
        attributes.Add(new CIPAttributeREAL(187, 0.000f));
        attributes.Add(new CIPAttributeREAL(188, 0.000f));
        attributes.Add(new CIPAttributeREAL(206, 7e-06f));
        attributes.Add(new CIPAttributeUSINT(190, unchecked((byte)0x00)));
        attributes.Add(new CIPAttributeUSINT(191, unchecked((byte)0x02)));
        attributes.Add(new CIPAttributeUSINT(201, unchecked((byte)0x00)));
        attributes.Add(new CIPAttributeUSINT(202, unchecked((byte)0x01)));
        attributes.Add(new CIPAttributeUSINT(250, unchecked((byte)0x02)));
        attributes.Add(new CIPAttributeREAL(498, 0.000f));
        attributes.Add(new CIPAttributeREAL(499, 0.000f));
        attributes.Add(new CIPAttributeREAL(500, 0.000f));
        attributes.Add(new CIPAttributeREAL(441, 18.934385f));
        attributes.Add(new CIPAttributeREAL(461, 75.73754f));
        attributes.Add(new CIPAttributeREAL(462, 0.000f));
        attributes.Add(new CIPAttributeUDINT(706, unchecked((uint)0x00000001)));
        attributes.Add(new CIPAttributeREAL(707, 100.000f));
        attributes.Add(new CIPAttributeUDINT(708, unchecked((uint)0x00000004)));
        // A 32-byte array, half the length of those for IDs 672 and 908. Only its second and third
        // entries differ from 0xFF.
        attributes.Add(new CIPAttributeUINTLENGTH_BYTEARRAY(29, new byte[]
        { unchecked((byte)0xFF), unchecked((byte)0x02), unchecked((byte)0x02), unchecked((byte)0xFF), unchecked((byte)0xFF),
            unchecked((byte)0xFF), unchecked((byte)0xFF), unchecked((byte)0xFF), unchecked((byte)0xFF), unchecked((byte)0xFF),
            unchecked((byte)0xFF), unchecked((byte)0xFF), unchecked((byte)0xFF), unchecked((byte)0xFF), unchecked((byte)0xFF),
            unchecked((byte)0xFF), unchecked((byte)0xFF), unchecked((byte)0xFF), unchecked((byte)0xFF), unchecked((byte)0xFF),
            unchecked((byte)0xFF), unchecked((byte)0xFF), unchecked((byte)0xFF), unchecked((byte)0xFF), unchecked((byte)0xFF),
            unchecked((byte)0xFF), unchecked((byte)0xFF), unchecked((byte)0xFF), unchecked((byte)0xFF), unchecked((byte)0xFF),
            unchecked((byte)0xFF), unchecked((byte)0xFF), }));
        attributes.Add(new CIPAttributeUSINT(92, unchecked((byte)0x00)));
        attributes.Add(new CIPAttributeREAL(205, 0.000f));
        attributes.Add(new CIPAttributeREAL(186, 0.000f));
        attributes.Add(new CIPAttributeREAL(93, 2700.000f));
        attributes.Add(new CIPAttributeREAL(94, -2700.000f));
        // A decimal constant, 323, cast to ushort. It fits, so the value is unchanged.
        attributes.Add(new CIPAttributeWORD(189, unchecked((ushort)323)));
        attributes.Add(new CIPAttributeREAL(561, 0.000f));
        attributes.Add(new CIPAttributeREAL(169, 18.934385f));
        attributes.Add(new CIPAttributeREAL(469, 0.000f));
        attributes.Add(new CIPAttributeDINT(1371, 15));
        attributes.Add(new CIPAttributeDINT(1372, 1));
        attributes.Add(new CIPAttributeREAL(1374, 1.000f));
        attributes.Add(new CIPAttributeUSINT(1375, 0));
        attributes.Add(new CIPAttributeREAL(1376, 1.000f));
        attributes.Add(new CIPAttributeUSINT(1377, unchecked((byte)0x00)));
        attributes.Add(new CIPAttributeREAL(252, 5576.7886f));
        attributes.Add(new CIPAttributeREAL(253, 0.000505819f));
        attributes.Add(new CIPAttributeREAL(254, 12.500f));
        attributes.Add(new CIPAttributeREAL(109, 1.000f));
        attributes.Add(new CIPAttributeUSINT(111, unchecked((byte)0x01)));
        attributes.Add(new CIPAttributeUSINT(203, unchecked((byte)0x00)));
        attributes.Add(new CIPAttributeREAL(204, 1.000f));
        attributes.Add(new CIPAttributeREAL(553, 100.000f));
        attributes.Add(new CIPAttributeUSINT(563, unchecked((byte)0x00)));
        attributes.Add(new CIPAttributeUSINT(805, unchecked((byte)0x02)));
        // 302.95016f is repeated for ID 838, and 151.47508f at ID 847 is exactly half of it as
        // written. All three are independent literals.
        attributes.Add(new CIPAttributeREAL(806, 302.95016f));
        attributes.Add(new CIPAttributeREAL(807, 0.000f));
        attributes.Add(new CIPAttributeREAL(809, 0.500f));
        attributes.Add(new CIPAttributeDWORD(108, unchecked((uint)0x00000002)));
        attributes.Add(new CIPAttributeUSINT(590, unchecked((byte)0x01)));
        attributes.Add(new CIPAttributeREAL(591, 100.000f));
        attributes.Add(new CIPAttributeREAL(592, 50.000f));
        attributes.Add(new CIPAttributeREAL(594, 1.440f));
        attributes.Add(new CIPAttributeREAL(608, 1.000f));
        attributes.Add(new CIPAttributeREAL(609, 0.000f));
        attributes.Add(new CIPAttributeUSINT(836, unchecked((byte)0x00)));
        attributes.Add(new CIPAttributeREAL(837, 4000.000f));
        attributes.Add(new CIPAttributeREAL(838, 302.95016f));
        attributes.Add(new CIPAttributeREAL(839, 5.000f));
        attributes.Add(new CIPAttributeREAL(617, 0.000f));
        attributes.Add(new CIPAttributeUSINT(765, unchecked((byte)0x01)));
        attributes.Add(new CIPAttributeREAL(255, 397.000f));
        attributes.Add(new CIPAttributeUSINT(618, unchecked((byte)0x01)));
        attributes.Add(new CIPAttributeUSINT(759, unchecked((byte)0x00)));
        attributes.Add(new CIPAttributeUSINT(766, unchecked((byte)0x00)));
        attributes.Add(new CIPAttributeUSINT(767, unchecked((byte)0x00)));
        attributes.Add(new CIPAttributeUSINT(589, unchecked((byte)0x01)));
        attributes.Add(new CIPAttributeREAL(1074, 1.000f));
        attributes.Add(new CIPAttributeREAL(1075, 1000.000f));
        attributes.Add(new CIPAttributeREAL(1076, 230.000f));
        attributes.Add(new CIPAttributeREAL(1077, 600.000f));
        attributes.Add(new CIPAttributeUSINT(1008, unchecked((byte)0x00)));
        attributes.Add(new CIPAttributeREAL(768, 9.000f));
        attributes.Add(new CIPAttributeREAL(769, 0.707f));
        attributes.Add(new CIPAttributeREAL(770, 0.000f));
        attributes.Add(new CIPAttributeREAL(771, 1.000f));
        attributes.Add(new CIPAttributeREAL(772, 0.000f));
        attributes.Add(new CIPAttributeREAL(773, 0.707f));
        attributes.Add(new CIPAttributeREAL(774, 0.000f));
        attributes.Add(new CIPAttributeREAL(775, 1.000f));
        attributes.Add(new CIPAttributeREAL(512, 0.000f));
        attributes.Add(new CIPAttributeREAL(513, 0.000f));
        attributes.Add(new CIPAttributeREAL(514, 0.000f));
        // IDs 852 through 863 repeat a 0.707f, 0.000f, 1.000f triple four times, the same pattern
        // that 769 to 771 and 773 to 775 show. Each value is a separate literal.
        attributes.Add(new CIPAttributeREAL(852, 0.707f));
        attributes.Add(new CIPAttributeREAL(853, 0.000f));
        attributes.Add(new CIPAttributeREAL(854, 1.000f));
        attributes.Add(new CIPAttributeREAL(855, 0.707f));
        attributes.Add(new CIPAttributeREAL(856, 0.000f));
        attributes.Add(new CIPAttributeREAL(857, 1.000f));
        attributes.Add(new CIPAttributeREAL(858, 0.707f));
        attributes.Add(new CIPAttributeREAL(859, 0.000f));
        attributes.Add(new CIPAttributeREAL(860, 1.000f));
        attributes.Add(new CIPAttributeREAL(861, 0.707f));
        attributes.Add(new CIPAttributeREAL(862, 0.000f));
        attributes.Add(new CIPAttributeREAL(863, 1.000f));
        attributes.Add(new CIPAttributeUSINT(845, unchecked((byte)0x04)));
        attributes.Add(new CIPAttributeREAL(846, 0.100f));
        attributes.Add(new CIPAttributeREAL(847, 151.47508f));
        attributes.Add(new CIPAttributeREAL(848, 0.707f));
        attributes.Add(new CIPAttributeREAL(849, 0.707f));
        attributes.Add(new CIPAttributeREAL(1018, 0.000f));
        attributes.Add(new CIPAttributeREAL(819, 480.00006f));
        attributes.Add(new CIPAttributeREAL(820, 100.000f));
        attributes.Add(new CIPAttributeREAL(821, 1.000f));
        attributes.Add(new CIPAttributeREAL(822, 0.000f));
        attributes.Add(new CIPAttributeREAL(823, 0.000f));
        attributes.Add(new CIPAttributeREAL(865, 0.000f));
        attributes.Add(new CIPAttributeREAL(866, 0.707f));
        attributes.Add(new CIPAttributeREAL(867, 0.000f));
        attributes.Add(new CIPAttributeREAL(868, 1.000f));
        // The final attribute added. Its place at the end carries over into the record's array.
        attributes.Add(new CIPAttributeUSINT(77, unchecked((byte)0x01)));

        // Assigns the same list reference, not a copy.
        allAttributes = attributes;
        // ToArray copies the list into a new array in insertion order, and segmentID is narrowed
        // from uint to int. The arguments follow the constructor's order of segment, cascade
        // string, type, version, access bits and attributes, which differs from the order the
        // locals were declared.
        return new AxisRepositoryRecord((int)segmentID, cascadeMO, peerMOType, 
                             version, AccessibilityBitsDataMask, allAttributes.ToArray());
    }

    #endregion

    /// <summary>
    /// Fills both lookup tables but builds no records. The record dictionary holds method
    /// references, so a record is created only when its Func is invoked, and the J6 builder creates
    /// a new one on each call.
    /// </summary>
    public SolrenexRebelS6075c()
    {
        // Six entries each map a version-0 key to the same key at version 2: four axis keys and
        // two coordinate-system keys, numbered 9 and 10. Every target here also has a builder
        // registered below, and keeping that true means changing both maps together. The
        // collection initializer calls Add, so two equal keys would throw during construction.
        UseLatestAPMKeyToVersionedAPMKey = new Dictionary<IAPMKey, IAPMKey>{
            { new APMAxisKey("Solrenex_RebelS6_075c_J1", 0, "2198-D020-ERS3", 13), new APMAxisKey("Solrenex_RebelS6_075c_J1", 2, "2198-D020-ERS3", 13) },
            { new APMAxisKey("Solrenex_RebelS6_075c_J2", 0, "2198-D020-ERS3", 13), new APMAxisKey("Solrenex_RebelS6_075c_J2", 2, "2198-D020-ERS3", 13) },
            { new APMAxisKey("Solrenex_RebelS6_075c_J3", 0, "2198-D006-ERS3", 13), new APMAxisKey("Solrenex_RebelS6_075c_J3", 2, "2198-D006-ERS3", 13) },
            { new APMAxisKey("Solrenex_RebelS6_075c_J6", 0, "2198-D006-ERS3", 13), new APMAxisKey("Solrenex_RebelS6_075c_J6", 2, "2198-D006-ERS3", 13) },
            { new APMCoordinateSystemKey("Solrenex_RebelS6_075c_CS", 0, 9), new APMCoordinateSystemKey("Solrenex_RebelS6_075c_CS", 2, 9) },
            { new APMCoordinateSystemKey("Solrenex_RebelS6_075c_CS", 0, 10), new APMCoordinateSystemKey("Solrenex_RebelS6_075c_CS", 2, 10) }
        };
        // Filled in a local and assigned once after all eleven Add calls. Any key equal to one
        // already added makes Add throw before ManagedObjectRecords is set.
        Dictionary<IAPMKey, Func<IRepositoryRecord>> tmpRecords = new Dictionary<IAPMKey, Func<IRepositoryRecord>>();
        // Each method group converts to Func<IRepositoryRecord>, which requires the builder to be
        // parameterless and to return IRepositoryRecord. The key's version selects which builder
        // is used: 1 here, 2 in the entries below.
        tmpRecords.Add(new APMAxisKey("Solrenex_RebelS6_075c_J1", 1, "2198-D020-ERS3", 13), Get_Solrenex_RebelS6_075c_J1_V1_2198_D020_ERS3_13);
        tmpRecords.Add(new APMAxisKey("Solrenex_RebelS6_075c_J2", 1, "2198-D020-ERS3", 13), Get_Solrenex_RebelS6_075c_J2_V1_2198_D020_ERS3_13);
        tmpRecords.Add(new APMAxisKey("Solrenex_RebelS6_075c_J3", 1, "2198-D006-ERS3", 13), Get_Solrenex_RebelS6_075c_J3_V1_2198_D006_ERS3_13);
        // Coordinate-system keys take a name, a version and a number, with no cascade string.
        // Numbers 9 and 10 are separate keys, each registered at versions 1 and 2.
        tmpRecords.Add(new APMCoordinateSystemKey("Solrenex_RebelS6_075c_CS", 1, 9), Get_Solrenex_RebelS6_075c_CS_V1_9);
        tmpRecords.Add(new APMAxisKey("Solrenex_RebelS6_075c_J1", 2, "2198-D020-ERS3", 13), Get_Solrenex_RebelS6_075c_J1_V2_2198_D020_ERS3_13);
        tmpRecords.Add(new APMAxisKey("Solrenex_RebelS6_075c_J2", 2, "2198-D020-ERS3", 13), Get_Solrenex_RebelS6_075c_J2_V2_2198_D020_ERS3_13);
        tmpRecords.Add(new APMAxisKey("Solrenex_RebelS6_075c_J3", 2, "2198-D006-ERS3", 13), Get_Solrenex_RebelS6_075c_J3_V2_2198_D006_ERS3_13);
        // The J6 axis is registered only at version 2 here, while J1, J2 and J3 have both version
        // 1 and version 2 entries. This key's fields equal the identity values set inside the J6
        // builder above.
        tmpRecords.Add(new APMAxisKey("Solrenex_RebelS6_075c_J6", 2, "2198-D006-ERS3", 13), Get_Solrenex_RebelS6_075c_J6_V2_2198_D006_ERS3_13);
        tmpRecords.Add(new APMCoordinateSystemKey("Solrenex_RebelS6_075c_CS", 2, 9), Get_Solrenex_RebelS6_075c_CS_V2_9);
        tmpRecords.Add(new APMCoordinateSystemKey("Solrenex_RebelS6_075c_CS", 1, 10), Get_Solrenex_RebelS6_075c_CS_V1_10);
        tmpRecords.Add(new APMCoordinateSystemKey("Solrenex_RebelS6_075c_CS", 2, 10), Get_Solrenex_RebelS6_075c_CS_V2_10);
        // Replaces the table's record map with the eleven-entry dictionary in a single assignment.
        ManagedObjectRecords = tmpRecords;
    }

    /// <summary>
    /// Static factory returning a new table on every call, so each caller gets its own pair of
    /// dictionaries rather than a shared instance.
    /// </summary>
    public static ARepositoryTable GetThisTable()
    {
        return new SolrenexRebelS6075c();
    }
}
}
