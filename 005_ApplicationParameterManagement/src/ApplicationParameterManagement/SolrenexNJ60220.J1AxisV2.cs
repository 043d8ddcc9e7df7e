/*
 * Builds one axis record entirely from literals: an algorithm name and version, a drive serial
 * string, axis number 13, four int arrays wrapped in AccessBits, and an ordered list of typed
 * attribute objects keyed by ushort ids. Nothing is read from parameters, fields or other shared
 * state, so each call creates new objects from the same literal values. The single method fills a
 * list in source order, copies it to an array, and passes every part positionally to the
 * AxisRepositoryRecord constructor. Because the class is partial, this builder becomes another
 * private static member of SolrenexNJ60220.
 */
namespace ApplicationParameterManagement
{
    public partial class SolrenexNJ60220 : ARepositoryTable
    {
        /// <summary>
        /// Takes no arguments and returns a newly built AxisRepositoryRecord typed as
        /// IRepositoryRecord, so callers see only the interface. Being private static, it can only
        /// be reached from inside SolrenexNJ60220, and it needs no instance state. The method name
        /// repeats the algorithm name, version, serial string and axis number that the locals below
        /// hold. Nothing links the two automatically, so editing a local without renaming the
        /// method leaves the name describing a different record than the one returned.
        /// </summary>
        private static IRepositoryRecord Get_Solrenex_NJ60_220_J1_V2_2198_S086_ERS3_13()
        {
            // Passed as the third constructor argument at the end. It matches the leading part of
            // the method name exactly, underscores included.
            string sAlgoName = "Solrenex_NJ60_220_J1";
            // Algorithm version 2, passed fourth to the constructor. It is the number behind the
            // V2 in the method name.
            int nAlgoVersion = 2;
            // Written here with hyphens. The method name uses underscores for the same text
            // because C# identifiers cannot contain '-'. Keep the hyphens if this string must
            // match serial strings stored elsewhere in that form.
            string sDriveSerialNumber = "2198-S086-ERS3";
            // Declared as int despite its prefix. It is passed first to the constructor and is the
            // trailing 13 in the method name.
            int lAxisNumber = 13;
            // The first of four int arrays handed to AccessBits. It has five entries, all written
            // as plain signed decimal literals.
            int[] AttrArray1 = { 6687, 33560064, 1024, 536741248, 926 };
            // Five entries ending in zero. Negative entries are ordinary signed int literals: in
            // two's complement, -134217729 and similar values have the top bit set. Anyone editing
            // these as bit patterns has to convert to and from the signed decimal form.
            int[] AttrArray2 = { -134217729, 822058943, -268435969, 28671,
                                 0 };
            // Twenty entries, where the first two arrays have five each; the last four entries are
            // zero. Each -1 is a signed int whose 32 bits are all set in two's complement. The
            // arrays go to AccessBits unchanged, so their lengths are whatever these initializers
            // hold.
            int[] AttrArray3 = { -1073741822, 1047679, -83738752, 536856831,
                                 67633792, -564133888, -1914560537,
                             1056968450, -16266776, -1, -33554433, 14, -512,
                                 -1, -1, 7, 0, 0, 0, 0 };
            // Also twenty entries, with the last nine zero. Pad or trim only with care, because
            // AccessBits gets the array exactly as written here.
            int[] AttrArray4 = { 229488, -8652946, -739245965, 1182080,
                                 260046992, 42863, 7936, 805562363, 1327112,
                              1048400, 2082815, 0, 0, 0, 0, 0, 0, 0, 0, 0 };
            // Arguments are positional and all four have the same int[] type. Swapping two of them
            // would still compile while giving AccessBits different data in each slot, so the
            // order 1, 2, 3, 4 must be kept.
            AccessBits bits = new AccessBits(AttrArray1, AttrArray2,
                                             AttrArray3, AttrArray4);

            // Declared without a value and assigned only at the end. It then refers to the same
            // list object as ctxCIPAttributes; no copy is made.
            System.Collections.Generic.List<ICIPAttribute> cipAttributes;
            // Starts empty, and each Add appends at the end. The final array therefore keeps
            // exactly this source order, which is not sorted by id. For example, id 1313 comes
            // before 251, and 647 comes before 646.
            var ctxCIPAttributes = new System.Collections.Generic.List<ICIPAttribute>();
            // Each entry pairs a ushort id, cast from an int literal and so limited to 0 through
            // 65535, with one value. The attribute subclass fixes the value's type, so moving an
            // id to a different subclass changes what type of value is stored.
            ctxCIPAttributes.Add(new CIPAttributeUSINT((ushort)30, 2));
            ctxCIPAttributes.Add(new CIPAttributeUSINT((ushort)31, 2));
            ctxCIPAttributes.Add(new CIPAttributeUSINT((ushort)1313, 0));
            ctxCIPAttributes.Add(new CIPAttributeSTRING((ushort)251, "<none>"));
            ctxCIPAttributes.Add(new CIPAttributeUSINT((ushort)1413, 8));
            ctxCIPAttributes.Add(new CIPAttributeUSINT((ushort)1315, 1));
            ctxCIPAttributes.Add(new CIPAttributeUSINT((ushort)45, 0));
            // A double literal narrowed to float. 1000.0 is exactly representable in float, so
            // nothing is lost here.
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)82, (float)1000.0));
            // A string-valued entry, stored as the literal text shown.
            ctxCIPAttributes.Add(new CIPAttributeSTRING((ushort)80, "Degrees"));
            // Written as .25. This equals 0.25, which is exact in binary float.
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)81, (float).25));
            // A signed 32-bit entry. 1000000 fits easily within the int range.
            ctxCIPAttributes.Add(new CIPAttributeDINT((ushort)84, 1000000));
            ctxCIPAttributes.Add(new CIPAttributeUSINT((ushort)85, 0));
            ctxCIPAttributes.Add(new CIPAttributeUSINT((ushort)86, 1));
            ctxCIPAttributes.Add(new CIPAttributeUSINT((ushort)87, 0));
            // DWORD entry holding 0. Its literal is an int, so it is given in decimal like the
            // other integer entries.
            ctxCIPAttributes.Add(new CIPAttributeDWORD((ushort)88, 0));
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)89, (float)0.0));
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)90, (float)0.0));
            // The REAL literals below use scaled notation: mantissa times a power of ten. For
            // example, .1984865E+03 on the next entry is 0.1984865 × 1000 = 198.4865, and the
            // float cast stores the nearest single-precision value.
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)112,
                                                      (float)0.0));
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)113,
                                                      (float)0.0));
            // Equals 198.4865. This has seven significant digits, about the limit float holds, so
            // the stored value can differ in the last place.
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)114,
                                                      (float).1984865E+03));
            // Equals 1073.1096. Id 116 below gets the same literal written separately. The two are
            // independent: changing one does not change the other.
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)115,
                                                       (float).10731096E+04));
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)116,
                                                       (float).10731096E+04));
            ctxCIPAttributes.Add(new CIPAttributeUSINT((ushort)117, 0));
            // Id 21 is appended after 117. This is another point where list order differs from
            // numeric id order.
            ctxCIPAttributes.Add(new CIPAttributeDWORD((ushort)21, 1));
            // Equals 0.1. That value cannot be exact in binary float, so the stored value is the
            // nearest float, about 0.100000001.
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)22,
                                                      (float).1000000E+00));
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)215,
                                                      (float).1000000E+03));
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)216,
                                                      (float).1000000E+03));
            // Equals 3.9256442. That is eight significant digits, more than float keeps reliably,
            // so the final digit may be rounded when stored.
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)227,
                                                      (float).39256442E+01));
            // Equals 0.025945947. The E-01 exponent shifts the point one place left.
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)228,
                                                       (float).25945947E-01));
            // Zero written in the scaled form. It converts to exactly 0.0f.
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)231,
                                                      (float).0000000E+00));
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)232,
                                                      (float).0000000E+00));
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)421,
                                                      (float).0000000E+00));
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)423,
                                                      (float).0000000E+00));
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)193,
                                                       (float).0000000E+00));
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)194,
                                                      (float).0000000E+00));
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)195,
                                                      (float).1000000E+03));
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)196,
                                                      (float).1000000E+01));
            // Equals 0.0005253502. With E-03, the mantissa .5253502 is divided by 1000.
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)200,
                                                      (float).5253502E-03));
            // Equals 18.934385. The same literal appears again for ids 441 and 169, each written
            // separately, so a change here does not carry over to them.
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)197,
                                                      (float).18934385E+02));
            // Equals 75.73754. Id 461 below holds the same literal as its own separate copy.
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)198,
                                                      (float).7573754E+02));
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)321,
                                                      (float).0000000E+00));
            // Equals 311.35135. The next entry, id 326, stores its negation as a separate literal.
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)325,
                                                      (float).31135135E+03));
            // The unary minus applies to the double literal before the float cast, giving
            // -311.35135.
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)326,
                                                      (float)-.31135135E+03));
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)327,
                                                      (float).21016216E+03));
            // Equals 2.3351352. Id 471 repeats this literal independently.
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)329,
                                                       (float).23351352E+01));
            // Equals 161.09589. Ids 337 and 553 carry the same literal, each typed out on its own.
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)332,
                                                       (float).16109589E+03));
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)333,
                                                       (float)-.16109589E+03));
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)334,
                                                       (float).1449863E+03));
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)337,
                                                       (float).16109589E+03));
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)338,
                                                      (float).1000000E+00));
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)352,
                                                      (float).0000000E+00));
            // WORD entry for id 356 with value 2. The int literal is passed to the WORD
            // constructor as written.
            ctxCIPAttributes.Add(new CIPAttributeWORD((ushort)356, 2));
            // Equals 5801.726. Id 119 on the next entry repeats it as an independent literal.
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)118,
                                                       (float).5801726E+04));
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)119,
                                                       (float).5801726E+04));
            // DWORD entry for id 120 holding 7.
            ctxCIPAttributes.Add(new CIPAttributeDWORD((ushort)120, 7));
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)44,
                                                       (float).1000000E+01));
            // Equals 3066.0276. Id 486 repeats the same literal separately.
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)485,
                                                       (float).30660276E+04));
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)486,
                                                       (float).30660276E+04));
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)442,
                                                      (float).0000000E+00));
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)445,
                                                      (float).0000000E+00));
            // BYTE entry for id 446 holding 0.
            ctxCIPAttributes.Add(new CIPAttributeBYTE((ushort)446, 0));
            // Equals 640.4295.
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)465,
                                                       (float).6404295E+03));
            // Equals 0.01. Like 0.1, this has no exact binary float form, so the nearest float is
            // stored.
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)466,
                                                       (float).1000000E-01));
            ctxCIPAttributes.Add(new CIPAttributeBYTE((ushort)467, 0));
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)471,
                                                       (float).23351352E+01));
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)496,
                                                       (float).27265152E+00));
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)502,
                                                      (float).6000000E+03));
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)503,
                                                      (float).5000000E+03));
            // Equals 1,000,000. This is below 2^24, so float represents it exactly.
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)506,
                                                      (float).1000000E+07));
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)508,
                                                       (float).2000000E+03));
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)509,
                                                      (float).0000000E+00));
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)510,
                                                       (float).1000000E+02));
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)511,
                                                      (float).0000000E+00));
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)525,
                                                      (float).0000000E+00));
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)527,
                                                      (float).0000000E+00));
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)554,
                                                      (float).1000000E+04));
            // Ids 610 and 614 sit between REAL entries. Integer and float entries are freely
            // interleaved in the list.
            ctxCIPAttributes.Add(new CIPAttributeUSINT((ushort)610, 1));
            ctxCIPAttributes.Add(new CIPAttributeUSINT((ushort)614, 0));
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)615,
                                                       (float).1550000E+00));
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)616,
                                                       (float).2900000E-01));
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)628,
                                                      (float).0000000E+00));
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)636,
                                                      (float).0000000E+00));
            ctxCIPAttributes.Add(new CIPAttributeUSINT((ushort)647, 0));
            ctxCIPAttributes.Add(new CIPAttributeUSINT((ushort)646, 0));
            // Array-valued entry for id 672. A new byte array is allocated from this initializer
            // on every call, and its length is whatever the initializer lists.
            ctxCIPAttributes.Add(new CIPAttributeUINTLENGTH_BYTEARRAY(
                (ushort)672, new byte[]
                {0xff,0xff,0x4,0x4,0x2,0x4,0xff,0x4,0x2,0x2,0x4,0x4,0xff,0x4,0x2,0xff,0x4,0xff,0xff,0xff,0xff,0xff,0x2,0xff,0xff,0xff,0xff,0x4,0xff,0xff,0xff,0xff,0x2,0x4,0x2,0x4,0xff,0x2,0x4,0xff,0x2,0x4,0xff,0x4,0x2,0x4,0x2,0x4,0xff,0x2,0x2,0x2,0xff,0xff,0x2,0x1,0x2,0x2,0xff,0xff,0xff,0x2,0xff,0xff
                }));
            // Array-valued entry for id 908, built the same way as 672 with its own freshly
            // allocated byte array.
            ctxCIPAttributes.Add(new CIPAttributeUINTLENGTH_BYTEARRAY(
                (ushort)908, new byte[]
                { 0xff,0x4,0x2,0xff,0xff,0x4,0x1,0x4,0xff,0xff,0xff,0xff,0xff,0xff,0xff,0xff,0xff,0xff,0xff,0xff,0xff,0xff,0xff,0xff,0xff,0xff,0x4,0xff,0x4,0xff,0xff,0xff,0xff,0xff,0xff,0xff,0xff,0xff,0xff,0xff,0xff,0xff,0xff,0xff,0xff,0xff,0xff,0xff,0xff,0xff,0xff,0xff,0xff,0xff,0xff,0xff,0xff,0xff,0xff,0xff,0xff,0xff,0xff,0xff,0xff
                }));
            // Equals 120.0. Ids 697 and 699 below each hold 110.0 as separate literals.
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)695,
                                                       (float).1200000E+03));
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)697,
                                                       (float).1100000E+03));
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)699,
                                                       (float).1100000E+03));
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)781,
                                                       (float).0000000E+00));
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)782,
                                                       (float).0000000E+00));
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)790,
                                                       (float).0000000E+00));
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)825,
                                                       (float).0000000E+00));
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)827,
                                                       (float).0000000E+00));
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)828,
                                                       (float).1000000E+01));
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)562,
                                                      (float).1000000E+03));
            // Unsigned 32-bit entry for id 1314 holding 5610.
            ctxCIPAttributes.Add(new CIPAttributeUDINT((ushort)1314, 5610));
            ctxCIPAttributes.Add(new CIPAttributeUSINT((ushort)1316, 0));
            ctxCIPAttributes.Add(new CIPAttributeUSINT((ushort)1317, 0));
            // Ids 1318 through 1332 run in ascending order, with each id's type chosen by its own
            // subclass.
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)1318,
                                                      (float).4000000E+03));
            // Equals 14.6. Like 0.1, this is not exact in binary float, so a nearby float is
            // stored.
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)1319,
                                                       (float).1460000E+02));
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)1320,
                                                       (float).2352000E+02));
            // Equals 7.5398226, eight significant digits, so the last one may not survive the
            // float cast.
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)1321,
                                                      (float).75398226E+01));
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)1322,
                                                      (float).1000000E+03));
            ctxCIPAttributes.Add(new CIPAttributeUSINT((ushort)1323, 0));
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)1324,
                                                      (float).0000000E+00));
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)1325,
                                                       (float).7000000E+02));
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)1326,
                                                       (float).1000000E+01));
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)1327,
                                                       (float).3100000E+00));
            // Equals 0.0046. With E-02, the mantissa .46 is divided by 100.
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)1328,
                                                       (float).4600000E-02));
            // UINT entry for id 1329 holding 10. This is the first unsigned 16-bit scalar in the
            // list.
            ctxCIPAttributes.Add(new CIPAttributeUINT((ushort)1329, 10));
            // Equals 0.007799. Id 206 further down repeats this literal separately.
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)1330,
                                                      (float).7799000E-02));
            // Equals 5400.0. Id 1332 holds the same value as its own literal.
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)1331,
                                                       (float).5400000E+04));
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)1332,
                                                       (float).5400000E+04));
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)1339,
                                                       (float).1800000E+02));
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)1340,
                                                       (float).1231000E+01));
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)1341,
                                                       (float).7437426E+02));
            ctxCIPAttributes.Add(new CIPAttributeUSINT((ushort)1411, 0));
            ctxCIPAttributes.Add(new CIPAttributeUSINT((ushort)1414, 0));
            ctxCIPAttributes.Add(new CIPAttributeUSINT((ushort)1415, 1));
            // UDINT entry for id 1416 holding 524288, well inside the unsigned 32-bit range.
            ctxCIPAttributes.Add(new CIPAttributeUDINT((ushort)1416, 524288));
            ctxCIPAttributes.Add(new CIPAttributeUDINT((ushort)1417, 1));
            ctxCIPAttributes.Add(new CIPAttributeUDINT((ushort)1418, 1));
            // Equals 8148.733.
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)1434,
                                                       (float).8148733E+04));
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)1435,
                                                      (float).0000000E+00));
            // Float-array entry for id 2310. The initializer has eight elements, each
            // (float).1000000E+03, which is exactly 100.0.
            ctxCIPAttributes.Add(new CIPAttributeUINTLENGTH_REALARRAY(
                (ushort)2310, new float[]
                { (float).1000000E+03,(float).1000000E+03,(float).1000000E+03,(float).1000000E+03,(float).1000000E+03,(float).1000000E+03,(float).1000000E+03,(float).1000000E+03
                }));
            ctxCIPAttributes.Add(new CIPAttributeUINT((ushort)2403, 1));
            ctxCIPAttributes.Add(new CIPAttributeUINT((ushort)2404, 1));
            // Ushort-array entry for id 46 with seven elements. Each constant must fit 0 through
            // 65535, or the array initializer fails to compile.
            ctxCIPAttributes.Add(new CIPAttributeUINTLENGTH_UINTARRAY(
                (ushort)46, new ushort[]
                { 520,259,131,1402,493,494,135
                }));
            // Id 47 holds a one-element array. It stays array-typed even with a single value.
            ctxCIPAttributes.Add(new CIPAttributeUINTLENGTH_UINTARRAY(
                (ushort)47, new ushort[]
                { 491
                }));
            // Ids 70, 1370, 1373 and 71 are appended in that order. Their place in the final array
            // follows this source order, not numeric id.
            ctxCIPAttributes.Add(new CIPAttributeUSINT((ushort)70, 0));
            ctxCIPAttributes.Add(new CIPAttributeUSINT((ushort)1370, 2));
            ctxCIPAttributes.Add(new CIPAttributeUSINT((ushort)1373, 0));
            ctxCIPAttributes.Add(new CIPAttributeUSINT((ushort)71, 0));
            // Equals 360.0.
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)72,
                                                       (float).3600000E+03));
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)73,
                                                       (float).1000000E+01));
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)74,
                                                       (float).1000000E+01));
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)75,
                                                       (float).1000000E+01));
            // Equals 1000.0.
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)76,
                                                       (float).1000000E+04));
            // Signed 32-bit entry for id 78 holding 360000.
            ctxCIPAttributes.Add(new CIPAttributeDINT((ushort)78, 360000));
            ctxCIPAttributes.Add(new CIPAttributeUSINT((ushort)79, 0));
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)170,
                                                      (float).0000000E+00));
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)171,
                                                      (float).0000000E+00));
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)187,
                                                      (float).0000000E+00));
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)188,
                                                      (float).0000000E+00));
            // Equals 0.007799, the same literal as id 1330 but written separately.
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)206,
                                                       (float).7799000E-02));
            ctxCIPAttributes.Add(new CIPAttributeUSINT((ushort)190, 0));
            ctxCIPAttributes.Add(new CIPAttributeUSINT((ushort)191, 0));
            ctxCIPAttributes.Add(new CIPAttributeUSINT((ushort)201, 1));
            ctxCIPAttributes.Add(new CIPAttributeUSINT((ushort)202, 1));
            ctxCIPAttributes.Add(new CIPAttributeUSINT((ushort)250, 2));
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)498,
                                                      (float).0000000E+00));
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)499,
                                                      (float).0000000E+00));
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)500,
                                                      (float).0000000E+00));
            // Equals 18.934385. This is the second of three entries with this literal; id 197
            // holds the first and id 169 the third.
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)441,
                                                       (float).18934385E+02));
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)461,
                                                       (float).7573754E+02));
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)462,
                                                      (float).0000000E+00));
            // UDINT entries 706 and 708 surround the REAL 707. Each keeps the integer type its
            // subclass gives it.
            ctxCIPAttributes.Add(new CIPAttributeUDINT((ushort)706, 1));
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)707,
                                                      (float).1000000E+03));
            ctxCIPAttributes.Add(new CIPAttributeUDINT((ushort)708, 4));
            // Byte-array entry for id 29. A new array is allocated on each call with the length
            // its initializer lists.
            ctxCIPAttributes.Add(new CIPAttributeUINTLENGTH_BYTEARRAY(
                (ushort)29, new byte[]
                { 0xff,0x2,0x2,0xff,0xff,0xff,0xff,0xff,0xff,0xff,0xff,0xff,0xff,0xff,0xff,0xff,0xff,0xff,0xff,0xff,0xff,0xff,0xff,0xff,0xff,0xff,0xff,0xff,0xff,0xff,0xff,0xff
                }));
            ctxCIPAttributes.Add(new CIPAttributeUSINT((ushort)92, 0));
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)205,
                                                      (float).0000000E+00));
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)186,
                                                      (float).0000000E+00));
            // Equals 180.0. The next entry, id 94, stores -180.0 as a separate negated literal.
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)93,
                                                       (float).1800000E+03));
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)94,
                                                       (float)-.1800000E+03));
            // WORD entry for id 189 holding 323.
            ctxCIPAttributes.Add(new CIPAttributeWORD((ushort)189, 323));
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)561,
                                                      (float).0000000E+00));
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)169,
                                                       (float).18934385E+02));
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)469,
                                                      (float).0000000E+00));
            // Signed 32-bit entries: id 1371 holds 13875 and id 1372 holds 100.
            ctxCIPAttributes.Add(new CIPAttributeDINT((ushort)1371, 13875));
            ctxCIPAttributes.Add(new CIPAttributeDINT((ushort)1372, 100));
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)1374,
                                                      (float).1000000E+01));
            ctxCIPAttributes.Add(new CIPAttributeUSINT((ushort)1375, 0));
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)1376,
                                                      (float).1000000E+01));
            ctxCIPAttributes.Add(new CIPAttributeUSINT((ushort)1377, 0));
            // Equals 366.76855, eight significant digits, so the last digit can round when cast to
            // float.
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)252,
                                                       (float).36676855E+03));
            // Equals 0.000505819.
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)253,
                                                       (float).5058190E-03));
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)254,
                                                       (float).5700000E+02));
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)109,
                                                       (float).1000000E+01));
            ctxCIPAttributes.Add(new CIPAttributeUSINT((ushort)111, 1));
            ctxCIPAttributes.Add(new CIPAttributeUSINT((ushort)203, 0));
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)204,
                                                      (float).1000000E+01));
            // Equals 161.09589. This is the third copy of that literal after ids 332 and 337.
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)553,
                                                       (float).16109589E+03));
            ctxCIPAttributes.Add(new CIPAttributeUSINT((ushort)563, 0));
            ctxCIPAttributes.Add(new CIPAttributeUSINT((ushort)805, 2));
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)806,
                                                      (float).2000000E+03));
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)807,
                                                      (float).0000000E+00));
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)809,
                                                       (float).5000000E+00));
            // DWORD entry for id 108 holding 2.
            ctxCIPAttributes.Add(new CIPAttributeDWORD((ushort)108, 2));
            ctxCIPAttributes.Add(new CIPAttributeUSINT((ushort)590, 0));
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)591,
                                                      (float).0000000E+00));
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)592,
                                                      (float).0000000E+00));
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)594,
                                                      (float).0000000E+00));
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)608,
                                                      (float).1000000E+01));
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)609,
                                                      (float).0000000E+00));
            ctxCIPAttributes.Add(new CIPAttributeUSINT((ushort)836, 1));
            // Equals 4000.0. Ids 838 and 839 that follow hold 360.0 and 5.0.
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)837,
                                                      (float).4000000E+04));
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)838,
                                                      (float).3600000E+03));
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)839,
                                                      (float).5000000E+01));
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)617,
                                                      (float).0000000E+00));
            ctxCIPAttributes.Add(new CIPAttributeUSINT((ushort)765, 1));
            // Equals 730.0.
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)255,
                                                      (float).7300000E+03));
            ctxCIPAttributes.Add(new CIPAttributeUSINT((ushort)618, 1));
            ctxCIPAttributes.Add(new CIPAttributeUSINT((ushort)759, 0));
            ctxCIPAttributes.Add(new CIPAttributeUSINT((ushort)766, 0));
            ctxCIPAttributes.Add(new CIPAttributeUSINT((ushort)767, 0));
            ctxCIPAttributes.Add(new CIPAttributeUSINT((ushort)589, 0));
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)1074,
                                                      (float).1000000E+01));
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)1075,
                                                      (float).1000000E+04));
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)1076,
                                                      (float).4600000E+03));
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)1077,
                                                      (float).6000000E+03));
            ctxCIPAttributes.Add(new CIPAttributeUSINT((ushort)1008, 0));
            // Ids 768 through 775 run in ascending order as one group of REAL entries.
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)768,
                                                       (float).7000000E+01));
            // Equals 0.707. This literal recurs independently for ids 773, 848, 849, 852, 855,
            // 858, 861 and 866, so changing one leaves the others as they are.
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)769,
                                                       (float).7070000E+00));
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)770,
                                                      (float).0000000E+00));
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)771,
                                                      (float).1000000E+01));
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)772,
                                                      (float).0000000E+00));
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)773,
                                                       (float).7070000E+00));
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)774,
                                                      (float).0000000E+00));
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)775,
                                                      (float).1000000E+01));
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)512,
                                                      (float).0000000E+00));
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)513,
                                                      (float).0000000E+00));
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)514,
                                                      (float).0000000E+00));
            // Ids 852 through 863 run in ascending order as one group of REAL entries.
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)852,
                                                       (float).7070000E+00));
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)853,
                                                      (float).0000000E+00));
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)854,
                                                      (float).1000000E+01));
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)855,
                                                       (float).7070000E+00));
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)856,
                                                      (float).0000000E+00));
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)857,
                                                      (float).1000000E+01));
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)858,
                                                       (float).7070000E+00));
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)859,
                                                      (float).0000000E+00));
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)860,
                                                      (float).1000000E+01));
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)861,
                                                       (float).7070000E+00));
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)862,
                                                      (float).0000000E+00));
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)863,
                                                      (float).1000000E+01));
            // USINT entry for id 845 holding 4, placed before the REAL group 846 to 849.
            ctxCIPAttributes.Add(new CIPAttributeUSINT((ushort)845, 4));
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)846,
                                                      (float).1000000E+00));
            // Equals 151.47508, eight significant digits, so float may round the final one.
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)847,
                                                       (float).15147508E+03));
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)848,
                                                       (float).7070000E+00));
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)849,
                                                       (float).7070000E+00));
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)1018,
                                                      (float).0000000E+00));
            // Equals 46.702705.
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)819,
                                                       (float).46702705E+02));
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)820,
                                                       (float).1000000E+03));
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)821,
                                                      (float).1000000E+01));
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)822,
                                                      (float).0000000E+00));
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)823,
                                                      (float).0000000E+00));
            // Ids 865 through 868 form the last group of REAL entries.
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)865,
                                                      (float).0000000E+00));
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)866,
                                                       (float).7070000E+00));
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)867,
                                                      (float).0000000E+00));
            ctxCIPAttributes.Add(new CIPAttributeREAL((ushort)868,
                                                      (float).1000000E+01));
            // The final entry added. Since Add appends, id 77 becomes the last element of the
            // array passed to the record.
            ctxCIPAttributes.Add(new CIPAttributeUSINT((ushort)77, 1));
            // Assigns a reference to the same list, not a copy, so cipAttributes and
            // ctxCIPAttributes now name one object.
            cipAttributes = ctxCIPAttributes;

            // Arguments go in this fixed order: axis number, serial string, algorithm name,
            // version, AccessBits, attribute array. Swapping the two string arguments would still
            // compile, so keep the order. ToArray copies the list's current elements into a new
            // array in insertion order.
            return new AxisRepositoryRecord(lAxisNumber, sDriveSerialNumber,
                                            sAlgoName, nAlgoVersion, bits,
                                            cipAttributes.ToArray());
        }
    }
}
