/*
 * Builds one fixed axis repository record from literals alone. A private static factory sets four
 * identity values and wraps four int arrays in an AccessBits object. It then appends a long run of
 * typed CIP attribute objects, each pairing a hex attribute ID with a constant, and passes
 * everything to an AxisRepositoryRecord constructor. No input is read and no state is kept between
 * calls, so every call builds new objects. Being private, the method can be reached only from
 * other members of the partial SolrenexPAL260310 class.
 */
using System.Collections.Generic;

namespace ApplicationParameterManagement
{
    public partial class SolrenexPAL260310 : ARepositoryTable
    {
        /// <summary>
        /// Takes no arguments and returns a newly built record on every call, so two callers never
        /// share the list or arrays created here. The method name repeats the four identity values
        /// assigned in its first lines. Nothing checks that the name and the values agree, so an
        /// edit to one value leaves the name out of step with it.
        /// </summary>
        private static IRepositoryRecord Get_Solrenex_PAL260_310_J1_V2_2198_D057_ERS3_13()
        {
            // These four locals are read only by the final constructor call. Until that call they
            // are plain values with no other use in the method.
            string racName = "Solrenex_PAL260_310_J1";
            // The version is held as an int apart from the name string, so changing the version
            // does not touch the name text.
            int racVersion = 2;
            // The catalog string uses hyphens where the method name uses underscores. The string,
            // not the method name, is what reaches the record.
            string driveCatalogNumber = "2198-D057-ERS3";
            // Only a major revision is set here; no minor revision value is created or passed
            // anywhere in this method.
            int driveRevisionMajor = 13;
            // AccessBits receives four int arrays holding 5, 5, 20 and 20 entries, in that
            // argument order. The words are signed 32-bit ints, so any word whose top bit is set
            // shows as a negative literal; -1 has all 32 bits set and 0 has none. The third and
            // fourth arrays end in runs of zeros. The bits carry no names here, so keep each
            // array's length and its argument position when editing.
            AccessBits accessBits = new AccessBits(new int[] { 6687, 33560064, 1024, 536741248, 926 }, new int[] {
                -134217729,
                822058943,
                -268435969,
                28671,
                0 }, new int[] {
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
                0 }, new int[] {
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
                0 });
            // Attributes are appended in a fixed order that is not sorted by ID; for example 0x1E
            // and 0x1F are followed by 0x521. List<T> keeps insertion order and ToArray copies
            // that order unchanged, so the record receives the entries exactly in this sequence.
            List<ICIPAttribute> attributes = new List<ICIPAttribute>();
            // Each entry pairs a hex attribute ID with a constant. The wrapper class is chosen per
            // entry, such as USINT, REAL, DINT, UDINT, DWORD, WORD, BYTE, UINT, STRING or one of
            // the UINTLENGTH array classes. To change a value's kind, change the class as well as
            // the literal.
            attributes.Add(new CIPAttributeUSINT(0x1E, 2));
            attributes.Add(new CIPAttributeUSINT(0x1F, 2));
            attributes.Add(new CIPAttributeUSINT(0x521, 0));
            // The angle-bracket text is an ordinary string literal, and this code stores it as
            // written. It is not treated here as an empty or null value.
            attributes.Add(new CIPAttributeSTRING(0xFB, "<none>"));
            attributes.Add(new CIPAttributeUSINT(0x585, 8));
            attributes.Add(new CIPAttributeUSINT(0x523, 1));
            attributes.Add(new CIPAttributeUSINT(0x2D, 0));
            // Integer literals passed to REAL attributes, such as 1000 here, convert implicitly.
            // Every fractional value in this method carries the f suffix, which makes it a float
            // literal.
            attributes.Add(new CIPAttributeREAL(0x52, 1000));
            attributes.Add(new CIPAttributeSTRING(0x50, "Degrees"));
            attributes.Add(new CIPAttributeREAL(0x51, 0.25f));
            // This DINT holds 1000000 as an integer. The same number appears later as a REAL at
            // 0x1FA, and the two are separate entries with separate types.
            attributes.Add(new CIPAttributeDINT(0x54, 1000000));
            attributes.Add(new CIPAttributeUSINT(0x55, 0));
            attributes.Add(new CIPAttributeUSINT(0x56, 1));
            attributes.Add(new CIPAttributeUSINT(0x57, 0));
            attributes.Add(new CIPAttributeDWORD(0x58, 0));
            attributes.Add(new CIPAttributeREAL(0x59, 0));
            attributes.Add(new CIPAttributeREAL(0x5A, 0));
            attributes.Add(new CIPAttributeREAL(0x70, 0));
            attributes.Add(new CIPAttributeREAL(0x71, 0));
            attributes.Add(new CIPAttributeREAL(0x72, 157.00545f));
            // 0x73 and 0x74 carry the same 489.24506. Nothing in the code ties them together, so
            // editing one leaves the other unchanged.
            attributes.Add(new CIPAttributeREAL(0x73, 489.24506f));
            attributes.Add(new CIPAttributeREAL(0x74, 489.24506f));
            attributes.Add(new CIPAttributeUSINT(0x75, 1));
            attributes.Add(new CIPAttributeDWORD(0x15, 1));
            attributes.Add(new CIPAttributeREAL(0x16, 0.1f));
            attributes.Add(new CIPAttributeREAL(0xD7, 100));
            attributes.Add(new CIPAttributeREAL(0xD8, 100));
            // Literals with many digits, such as 3.0590584f, are rounded to the nearest float,
            // which holds about seven significant digits. Extra digits in the source do not add
            // precision.
            attributes.Add(new CIPAttributeREAL(0xE3, 3.0590584f));
            attributes.Add(new CIPAttributeREAL(0xE4, 0.020523585f));
            attributes.Add(new CIPAttributeREAL(0xE7, 0));
            attributes.Add(new CIPAttributeREAL(0xE8, 0));
            attributes.Add(new CIPAttributeREAL(0x1A5, 0));
            attributes.Add(new CIPAttributeREAL(0x1A7, 0));
            attributes.Add(new CIPAttributeREAL(0xC1, 5));
            attributes.Add(new CIPAttributeREAL(0xC2, 50));
            attributes.Add(new CIPAttributeREAL(0xC3, 100));
            attributes.Add(new CIPAttributeREAL(0xC4, 1));
            attributes.Add(new CIPAttributeREAL(0xC8, 0.00051753776f));
            // 19.22021 recurs at 0x1B9 and 0xA9, and 76.88084 recurs at 0x1CD. Each copy is an
            // independent literal, so the copies must be updated by hand if they are to stay
            // equal.
            attributes.Add(new CIPAttributeREAL(0xC5, 19.22021f));
            attributes.Add(new CIPAttributeREAL(0xC6, 76.88084f));
            attributes.Add(new CIPAttributeREAL(0x141, 0));
            // 0x145 and 0x146 have the same magnitude with opposite signs. 369.42456 is 200 times
            // the 1.8471228 stored at 0x149 and again at 0x1D7. The code does not compute this;
            // both values are literals.
            attributes.Add(new CIPAttributeREAL(0x145, 369.42456f));
            attributes.Add(new CIPAttributeREAL(0x146, -369.42456f));
            attributes.Add(new CIPAttributeREAL(0x147, 166.24104f));
            attributes.Add(new CIPAttributeREAL(0x149, 1.8471228f));
            // 109.08696 appears here, negated at 0x14D, and again at 0x151 and 0x229. That makes
            // four literal copies that do not update together.
            attributes.Add(new CIPAttributeREAL(0x14C, 109.08696f));
            attributes.Add(new CIPAttributeREAL(0x14D, -109.08696f));
            attributes.Add(new CIPAttributeREAL(0x14E, 98.17826f));
            attributes.Add(new CIPAttributeREAL(0x151, 109.08696f));
            attributes.Add(new CIPAttributeREAL(0x152, 1));
            attributes.Add(new CIPAttributeREAL(0x160, 0));
            attributes.Add(new CIPAttributeWORD(0x164, 2));
            // 0x76 and 0x77 share 1524.5377, just as 0x1E5 and 0x1E6 share 1397.843 below. Each
            // pair is two separate literals.
            attributes.Add(new CIPAttributeREAL(0x76, 1524.5377f));
            attributes.Add(new CIPAttributeREAL(0x77, 1524.5377f));
            attributes.Add(new CIPAttributeDWORD(0x78, 7));
            attributes.Add(new CIPAttributeREAL(0x2C, 1));
            attributes.Add(new CIPAttributeREAL(0x1E5, 1397.843f));
            attributes.Add(new CIPAttributeREAL(0x1E6, 1397.843f));
            attributes.Add(new CIPAttributeREAL(0x1BA, 0));
            attributes.Add(new CIPAttributeREAL(0x1BD, 0));
            attributes.Add(new CIPAttributeBYTE(0x1BE, 0));
            attributes.Add(new CIPAttributeREAL(0x1D1, 2.8937461f));
            attributes.Add(new CIPAttributeREAL(0x1D2, 0.01f));
            attributes.Add(new CIPAttributeBYTE(0x1D3, 0));
            attributes.Add(new CIPAttributeREAL(0x1D7, 1.8471228f));
            attributes.Add(new CIPAttributeREAL(0x1F0, 0.32033005f));
            attributes.Add(new CIPAttributeREAL(0x1F6, 1500));
            attributes.Add(new CIPAttributeREAL(0x1F7, 0));
            // 0x1FA repeats the 1000000 of 0x54 as a REAL. Float represents 1000000 exactly
            // because it is below 2 to the 24th, so no rounding occurs.
            attributes.Add(new CIPAttributeREAL(0x1FA, 1000000));
            attributes.Add(new CIPAttributeREAL(0x1FC, 200));
            attributes.Add(new CIPAttributeREAL(0x1FD, 0));
            attributes.Add(new CIPAttributeREAL(0x1FE, 10));
            attributes.Add(new CIPAttributeREAL(0x1FF, 0));
            attributes.Add(new CIPAttributeREAL(0x20D, 0));
            attributes.Add(new CIPAttributeREAL(0x20F, 0));
            attributes.Add(new CIPAttributeREAL(0x22A, 1000));
            attributes.Add(new CIPAttributeUSINT(0x262, 1));
            attributes.Add(new CIPAttributeUSINT(0x266, 0));
            attributes.Add(new CIPAttributeREAL(0x267, 0.18f));
            attributes.Add(new CIPAttributeREAL(0x268, 0.025f));
            attributes.Add(new CIPAttributeREAL(0x274, 0));
            attributes.Add(new CIPAttributeREAL(0x27C, 0));
            attributes.Add(new CIPAttributeUSINT(0x287, 0));
            attributes.Add(new CIPAttributeUSINT(0x286, 0));
            // This byte array has 64 entries, each 1, 2, 4 or 255, and 255 is the largest value a
            // byte can hold. The compiler rejects byte literals above 255, so the value range is
            // checked at build time. The array length is not checked, so keep it at 64 when
            // editing.
            attributes.Add(new CIPAttributeUINTLENGTH_BYTEARRAY(0x2A0, new byte[] {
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
                        255}));
            // This array has the same 64-entry length and value set as 0x2A0, but almost every
            // entry is 255. Only indices 1, 2, 5, 6, 7, 26 and 28 hold other values.
            attributes.Add(new CIPAttributeUINTLENGTH_BYTEARRAY(0x38C, new byte[] {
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
                        255}));
            attributes.Add(new CIPAttributeREAL(0x2B7, 120));
            attributes.Add(new CIPAttributeREAL(0x2B9, 110));
            attributes.Add(new CIPAttributeREAL(0x2BB, 110));
            attributes.Add(new CIPAttributeREAL(0x30D, 0));
            attributes.Add(new CIPAttributeREAL(0x30E, 0));
            attributes.Add(new CIPAttributeREAL(0x316, 0));
            attributes.Add(new CIPAttributeREAL(0x339, 0));
            attributes.Add(new CIPAttributeREAL(0x33B, 0));
            attributes.Add(new CIPAttributeREAL(0x33C, 1));
            attributes.Add(new CIPAttributeREAL(0x232, 100));
            attributes.Add(new CIPAttributeUDINT(0x522, 5757));
            attributes.Add(new CIPAttributeUSINT(0x524, 0));
            attributes.Add(new CIPAttributeUSINT(0x525, 0));
            attributes.Add(new CIPAttributeREAL(0x526, 400));
            attributes.Add(new CIPAttributeREAL(0x527, 23));
            attributes.Add(new CIPAttributeREAL(0x528, 25.09f));
            attributes.Add(new CIPAttributeREAL(0x529, 12.26792f));
            attributes.Add(new CIPAttributeREAL(0x52A, 100));
            attributes.Add(new CIPAttributeUSINT(0x52B, 0));
            attributes.Add(new CIPAttributeREAL(0x52C, 150));
            attributes.Add(new CIPAttributeREAL(0x52D, 70));
            attributes.Add(new CIPAttributeREAL(0x52E, 1));
            attributes.Add(new CIPAttributeREAL(0x52F, 0.23f));
            attributes.Add(new CIPAttributeREAL(0x530, 0.00314f));
            attributes.Add(new CIPAttributeUINT(0x531, 6));
            // 0.016897 is repeated later at 0xCE as a separate literal.
            attributes.Add(new CIPAttributeREAL(0x532, 0.016897f));
            // 0x533 and 0x534 both hold 5400 as two independent literals.
            attributes.Add(new CIPAttributeREAL(0x533, 5400));
            attributes.Add(new CIPAttributeREAL(0x534, 5400));
            attributes.Add(new CIPAttributeREAL(0x53B, 33));
            attributes.Add(new CIPAttributeREAL(0x53C, 1.441f));
            attributes.Add(new CIPAttributeREAL(0x53D, 87.07019f));
            attributes.Add(new CIPAttributeUSINT(0x583, 0));
            attributes.Add(new CIPAttributeUSINT(0x586, 0));
            attributes.Add(new CIPAttributeUSINT(0x587, 1));
            attributes.Add(new CIPAttributeUDINT(0x588, 524288));
            attributes.Add(new CIPAttributeUDINT(0x589, 1));
            attributes.Add(new CIPAttributeUDINT(0x58A, 1));
            attributes.Add(new CIPAttributeREAL(0x596, 13581.222f));
            attributes.Add(new CIPAttributeREAL(0x597, 0));
            // This float array has eight entries, all 100. Integer literals convert implicitly
            // inside a float[] initializer, so no f suffix is needed.
            attributes.Add(new CIPAttributeUINTLENGTH_REALARRAY(0x906, new float[] {
                        100,
                        100,
                        100,
                        100,
                        100,
                        100,
                        100,
                        100}));
            attributes.Add(new CIPAttributeUINT(0x963, 1));
            attributes.Add(new CIPAttributeUINT(0x964, 1));
            // This ushort array has seven entries. Each literal must fit the range 0 to 65535, or
            // the initializer does not compile.
            attributes.Add(new CIPAttributeUINTLENGTH_UINTARRAY(0x2E, new ushort[] {
                        520,
                        259,
                        131,
                        1402,
                        493,
                        494,
                        135}));
            // This array holds a single element but still uses the array class rather than a
            // scalar UINT, so it keeps the array form even with one value.
            attributes.Add(new CIPAttributeUINTLENGTH_UINTARRAY(0x2F, new ushort[] {
                        491}));
            attributes.Add(new CIPAttributeUSINT(0x46, 0));
            attributes.Add(new CIPAttributeUSINT(0x55A, 2));
            attributes.Add(new CIPAttributeUSINT(0x55D, 0));
            attributes.Add(new CIPAttributeUSINT(0x47, 1));
            // 360 is stored at both 0x48 and 0x4C.
            attributes.Add(new CIPAttributeREAL(0x48, 360));
            attributes.Add(new CIPAttributeREAL(0x49, 1));
            attributes.Add(new CIPAttributeREAL(0x4A, 1));
            attributes.Add(new CIPAttributeREAL(0x4B, 1));
            attributes.Add(new CIPAttributeREAL(0x4C, 360));
            // 360000 equals the 360 at 0x4C times the 1000 at 0x52. It is stored as its own DINT
            // literal rather than computed, so changing either factor does not change it.
            attributes.Add(new CIPAttributeDINT(0x4E, 360000));
            attributes.Add(new CIPAttributeUSINT(0x4F, 0));
            attributes.Add(new CIPAttributeREAL(0xAA, 0));
            attributes.Add(new CIPAttributeREAL(0xAB, 0));
            attributes.Add(new CIPAttributeREAL(0xBB, 0));
            attributes.Add(new CIPAttributeREAL(0xBC, 0));
            attributes.Add(new CIPAttributeREAL(0xCE, 0.016897f));
            attributes.Add(new CIPAttributeUSINT(0xBE, 0));
            attributes.Add(new CIPAttributeUSINT(0xBF, 2));
            attributes.Add(new CIPAttributeUSINT(0xC9, 0));
            attributes.Add(new CIPAttributeUSINT(0xCA, 1));
            attributes.Add(new CIPAttributeUSINT(0xFA, 2));
            attributes.Add(new CIPAttributeREAL(0x1F2, 0));
            attributes.Add(new CIPAttributeREAL(0x1F3, 0));
            attributes.Add(new CIPAttributeREAL(0x1F4, 0));
            attributes.Add(new CIPAttributeREAL(0x1B9, 19.22021f));
            attributes.Add(new CIPAttributeREAL(0x1CD, 76.88084f));
            attributes.Add(new CIPAttributeREAL(0x1CE, 0));
            attributes.Add(new CIPAttributeUDINT(0x2BE, 1));
            attributes.Add(new CIPAttributeREAL(0x2BF, 100));
            attributes.Add(new CIPAttributeUDINT(0x2C0, 4));
            // This byte array has 32 entries. Indices 1 and 2 hold 2 and all the others hold 255.
            attributes.Add(new CIPAttributeUINTLENGTH_BYTEARRAY(0x1D, new byte[] {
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
                        255}));
            attributes.Add(new CIPAttributeUSINT(0x5C, 0));
            attributes.Add(new CIPAttributeREAL(0xCD, 0));
            attributes.Add(new CIPAttributeREAL(0xBA, 0));
            // 0x5D and 0x5E hold 90 and -90, the same magnitude with opposite signs.
            attributes.Add(new CIPAttributeREAL(0x5D, 90));
            attributes.Add(new CIPAttributeREAL(0x5E, -90));
            attributes.Add(new CIPAttributeWORD(0xBD, 323));
            attributes.Add(new CIPAttributeREAL(0x231, 0));
            attributes.Add(new CIPAttributeREAL(0xA9, 19.22021f));
            attributes.Add(new CIPAttributeREAL(0x1D5, 0));
            // 0x55B and 0x55C are DINT entries, so these whole numbers are signed 32-bit values,
            // unlike the UDINT entries nearby.
            attributes.Add(new CIPAttributeDINT(0x55B, 229609));
            attributes.Add(new CIPAttributeDINT(0x55C, 1309));
            attributes.Add(new CIPAttributeREAL(0x55E, 1));
            attributes.Add(new CIPAttributeUSINT(0x55F, 0));
            attributes.Add(new CIPAttributeREAL(0x560, 1));
            attributes.Add(new CIPAttributeUSINT(0x561, 0));
            attributes.Add(new CIPAttributeREAL(0xFC, 312.178f));
            attributes.Add(new CIPAttributeREAL(0xFD, 0.000505819f));
            attributes.Add(new CIPAttributeREAL(0xFE, 57));
            attributes.Add(new CIPAttributeREAL(0x6D, 1));
            attributes.Add(new CIPAttributeUSINT(0x6F, 1));
            attributes.Add(new CIPAttributeUSINT(0xCB, 0));
            attributes.Add(new CIPAttributeREAL(0xCC, 1));
            attributes.Add(new CIPAttributeREAL(0x229, 109.08696f));
            attributes.Add(new CIPAttributeUSINT(0x233, 0));
            attributes.Add(new CIPAttributeUSINT(0x325, 2));
            attributes.Add(new CIPAttributeREAL(0x326, 100));
            attributes.Add(new CIPAttributeREAL(0x327, 0));
            attributes.Add(new CIPAttributeREAL(0x329, 0.5f));
            attributes.Add(new CIPAttributeDWORD(0x6C, 2));
            attributes.Add(new CIPAttributeUSINT(0x24E, 0));
            attributes.Add(new CIPAttributeREAL(0x24F, 0));
            attributes.Add(new CIPAttributeREAL(0x250, 0));
            attributes.Add(new CIPAttributeREAL(0x252, 0));
            attributes.Add(new CIPAttributeREAL(0x260, 1));
            attributes.Add(new CIPAttributeREAL(0x261, 0));
            attributes.Add(new CIPAttributeUSINT(0x344, 1));
            attributes.Add(new CIPAttributeREAL(0x345, 4000));
            attributes.Add(new CIPAttributeREAL(0x346, 360));
            attributes.Add(new CIPAttributeREAL(0x347, 5));
            attributes.Add(new CIPAttributeREAL(0x269, 0));
            attributes.Add(new CIPAttributeUSINT(0x2FD, 1));
            attributes.Add(new CIPAttributeREAL(0xFF, 730));
            attributes.Add(new CIPAttributeUSINT(0x26A, 1));
            attributes.Add(new CIPAttributeUSINT(0x2F7, 0));
            attributes.Add(new CIPAttributeUSINT(0x2FE, 0));
            attributes.Add(new CIPAttributeUSINT(0x2FF, 0));
            attributes.Add(new CIPAttributeUSINT(0x24D, 0));
            attributes.Add(new CIPAttributeREAL(0x432, 1));
            attributes.Add(new CIPAttributeREAL(0x433, 1000));
            attributes.Add(new CIPAttributeREAL(0x434, 460));
            attributes.Add(new CIPAttributeREAL(0x435, 600));
            attributes.Add(new CIPAttributeUSINT(0x3F0, 0));
            // 0x300 to 0x303 and 0x304 to 0x307 form two runs of four REALs. After their first
            // values, 5.5 and 9, both runs end in the same 0.707, 0, 1.
            attributes.Add(new CIPAttributeREAL(0x300, 5.5f));
            attributes.Add(new CIPAttributeREAL(0x301, 0.707f));
            attributes.Add(new CIPAttributeREAL(0x302, 0));
            attributes.Add(new CIPAttributeREAL(0x303, 1));
            attributes.Add(new CIPAttributeREAL(0x304, 9));
            attributes.Add(new CIPAttributeREAL(0x305, 0.707f));
            attributes.Add(new CIPAttributeREAL(0x306, 0));
            attributes.Add(new CIPAttributeREAL(0x307, 1));
            attributes.Add(new CIPAttributeREAL(0x200, 0));
            attributes.Add(new CIPAttributeREAL(0x201, 0));
            attributes.Add(new CIPAttributeREAL(0x202, 0));
            // 0x354 to 0x35F repeat the triple 0.707, 0, 1 four times in consecutive IDs. 0x362 to
            // 0x364 below repeat the same pattern again.
            attributes.Add(new CIPAttributeREAL(0x354, 0.707f));
            attributes.Add(new CIPAttributeREAL(0x355, 0));
            attributes.Add(new CIPAttributeREAL(0x356, 1));
            attributes.Add(new CIPAttributeREAL(0x357, 0.707f));
            attributes.Add(new CIPAttributeREAL(0x358, 0));
            attributes.Add(new CIPAttributeREAL(0x359, 1));
            attributes.Add(new CIPAttributeREAL(0x35A, 0.707f));
            attributes.Add(new CIPAttributeREAL(0x35B, 0));
            attributes.Add(new CIPAttributeREAL(0x35C, 1));
            attributes.Add(new CIPAttributeREAL(0x35D, 0.707f));
            attributes.Add(new CIPAttributeREAL(0x35E, 0));
            attributes.Add(new CIPAttributeREAL(0x35F, 1));
            attributes.Add(new CIPAttributeUSINT(0x34D, 4));
            attributes.Add(new CIPAttributeREAL(0x34E, 0.1f));
            attributes.Add(new CIPAttributeREAL(0x34F, 153.76167f));
            attributes.Add(new CIPAttributeREAL(0x350, 0.707f));
            attributes.Add(new CIPAttributeREAL(0x351, 0.707f));
            attributes.Add(new CIPAttributeREAL(0x3FA, 0));
            // 36.942455 is about one tenth of the 369.42456 at 0x145. Its last digit differs
            // because each literal is rounded to a float on its own.
            attributes.Add(new CIPAttributeREAL(0x333, 36.942455f));
            attributes.Add(new CIPAttributeREAL(0x334, 100));
            attributes.Add(new CIPAttributeREAL(0x335, 1));
            attributes.Add(new CIPAttributeREAL(0x336, 0));
            attributes.Add(new CIPAttributeREAL(0x337, 0));
            attributes.Add(new CIPAttributeREAL(0x361, 0));
            attributes.Add(new CIPAttributeREAL(0x362, 0.707f));
            attributes.Add(new CIPAttributeREAL(0x363, 0));
            attributes.Add(new CIPAttributeREAL(0x364, 1));
            // 0x4D is added last, after many higher IDs. Its position at the end is only list
            // order, since nothing in the method sorts the entries.
            attributes.Add(new CIPAttributeUSINT(0x4D, 1));
            // Arguments are passed in the order revision, catalog number, name, version, which
            // differs from the order they are declared above. Name and catalog are both strings,
            // and version and revision are both ints, so swapping either pair would still compile.
            // ToArray gives the record a new array copied from the list.
            return new AxisRepositoryRecord(driveRevisionMajor, driveCatalogNumber, racName, racVersion, accessBits, attributes.ToArray());
        }
    }
}
