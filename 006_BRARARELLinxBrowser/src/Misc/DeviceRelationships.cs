/*
 * Parses and validates two string formats: braced 38-character GUID hardware identifiers, and
 * harmony paths of the form computer!relative path. Each identifier parser first calls
 * DoesSupportASAKeys, which checks the GUID shape with IsAWellFormattedGUID and then the fixed
 * protocol tail. Only after that does it cut fixed-position hex fields from the string. Failures
 * come back as sentinel values (empty string, -2, -3) instead of exceptions. IsAHarmonyPath splits
 * a path at its last '!' using two helpers that share the same guards, then validates each half
 * separately.
 */
using System;
using System.Windows;
using rstop.interop;

namespace BRARAREL.LinxBrowser.Misc
{
    class DeviceRelationships
    {
        /// <summary>
        /// Returns "major.minor" from hex digits 15 to 18, or just the major number when the minor
        /// is 0 and bNoShowMinorIfZero is set. Example: digits "1403" give "20.3"; "1400" gives
        /// "20" with the flag and "20.0" without it. Unsupported identifiers and any exception
        /// return an empty string.
        /// </summary>
        internal static string VersionFromHardwareIdentifier(string sHardwareIdentifier, bool bNoShowMinorIfZero)
        {
            string sVersionReturn = System.String.Empty;
            try
            {
                if (!DoesSupportASAKeys(sHardwareIdentifier))
                {
                    return sVersionReturn;
                }
                string sMajRev = sHardwareIdentifier.Substring(15, 2);
                string sMinRev = sHardwareIdentifier.Substring(17, 2);
                int iMajRev = System.Convert.ToInt32(sMajRev, 16);
                int iMinRev = System.Convert.ToInt32(sMinRev, 16);

                // iMinRev < 1 means exactly zero here, because a two-digit hex field cannot be
                // negative.
                if(bNoShowMinorIfZero && 
                    iMinRev < 1)
                {
                    sVersionReturn = iMajRev.ToString();
                }
                else
                {
                    sVersionReturn = iMajRev.ToString() + "." + iMinRev.ToString();
                }

                return sVersionReturn;

            }
            catch
            {
                return sVersionReturn;
            }

        } // END internal static string VersionFromHardwareIdentifier (String sHardwareIdentifier)
        internal static int ProductCodeFromHardwareIdentifier(string sHardwareIdentifier)
        {
            bool bNotifyIfIncompatible = false;
            return ProductCodeFromHardwareIdentifier(sHardwareIdentifier, bNotifyIfIncompatible);
        } // END internal static int ProductCodeFromHardwareIdentifier (String sHardwareIdentifier)
        /// <summary>
        /// Characters 10 to 13, the second GUID group, hold the product code in hex, so "0096"
        /// gives 150. -2 means the identifier fails DoesSupportASAKeys and -3 that parsing threw. A
        /// real code from four hex digits is never negative, so callers can tell the cases apart.
        /// </summary>
        internal static int ProductCodeFromHardwareIdentifier(string sHardwareIdentifier, bool bNotifyIfIncompatible)
        {
            try
            {
                if (!DoesSupportASAKeys(sHardwareIdentifier, bNotifyIfIncompatible))
                {
                    return -2;
                }
                string sProdID = sHardwareIdentifier.Substring(10, 4);
                int iProdCode = System.Convert.ToInt32(sProdID, 16);
                return iProdCode;
            }
            catch
            {
                return -3;
            }
        } // END internal static int ProductCodeFromHardwareIdentifier (String sHardwareIdentifier, bool bNotifyIfIncompatible)
        internal static int ProductTypeFromHardwareIdentifier(string sHardwareIdentifier)
        {
            bool bNotifyIfIncompatible = false;
            return ProductTypeFromHardwareIdentifier(sHardwareIdentifier, bNotifyIfIncompatible);
        } // END internal static int ProductTypeFromHardwareIdentifier (String sHardwareIdentifier)
        /// <summary>
        /// Characters 5 to 8, the last four digits of the first GUID group, hold the product type,
        /// so "{0000000E-..." gives 14. The sentinels match those of
        /// ProductCodeFromHardwareIdentifier.
        /// </summary>
        internal static int ProductTypeFromHardwareIdentifier(string sHardwareIdentifier, bool bNotifyIfIncompatible)
        {
            try
            {
                if (!DoesSupportASAKeys(sHardwareIdentifier, bNotifyIfIncompatible))
                {
                    return -2;
                }
                string sProdType = sHardwareIdentifier.Substring(5, 4);
                int iProdType = System.Convert.ToInt32(sProdType, 16);
                return iProdType;
            }
            catch
            {
                return -3;
            }
        } // END internal static int ProductTypeFromHardwareIdentifier (String sHardwareIdentifier, bool bNotifyIfIncompatible)
        /// <summary>
        /// Reads only the two major-revision digits at 15 and 16, the same field
        /// VersionFromHardwareIdentifier formats. The result is 0 to 255, or -2 or -3 as in the
        /// other parsers.
        /// </summary>
        internal static int MajorRevisionFromHardwareIdentifier(string sHardwareIdentifier)
        {
            try
            {
                if (!DoesSupportASAKeys(sHardwareIdentifier))
                {
                    return -2;
                }
                string sProdRev = sHardwareIdentifier.Substring(15, 2);
                int iProdRev = System.Convert.ToInt32(sProdRev, 16);
                return iProdRev;
            }
            catch
            {
                return -3;
            }
        } // END internal static int MajorRevisionFromHardwareIdentifier (String sHardwareIdentifier)
        /// <summary>
        /// Checks the exact {8-4-4-4-12} shape. The string must be 38 long, with braces at 0 and
        /// 37, dashes at 9, 14, 19 and 24, and hex digits of either case everywhere else. Null
        /// returns false rather than throwing, so callers can rely on it before any Substring.
        /// </summary>
        internal static bool IsAWellFormattedGUID(string sGUID)
        {
            if (sGUID == null || sGUID.Length != 38)
            {
                return false;
            }
            if (sGUID[0] != '{' || sGUID[9] != '-' || sGUID[14] != '-' || sGUID[19] != '-' || sGUID[24] != '-' || sGUID[37] != '}')
            {
                return false;
            }

            string sHex = "1234567890abcdefABCDEF";

            // The five loops cover the digit runs between the fixed punctuation: 1–8, 10–13,
            // 15–18, 20–23 and 25–36.
            for (int i = 1; i < 9; i++)
            {
                if (sHex.IndexOf(sGUID[i]) < 0)
                {
                    return false;
                }
            }
            for (int i = 10; i < 14; i++)
            {
                if (sHex.IndexOf(sGUID[i]) < 0)
                {
                    return false;
                }
            }
            for (int i = 15; i < 19; i++)
            {
                if (sHex.IndexOf(sGUID[i]) < 0)
                {
                    return false;
                }
            }
            for (int i = 20; i < 24; i++)
            {
                if (sHex.IndexOf(sGUID[i]) < 0)
                {
                    return false;
                }
            }
            for (int i = 25; i < 37; i++)
            {
                if (sHex.IndexOf(sGUID[i]) < 0)
                {
                    return false;
                }
            }

            return true;
        } // END internal static bool IsAWellFormattedGUID (String sGUID)
        internal static bool IsAWellFormattedGUID(string sGUID, bool bNotifyIfNot)
        {
            bool bReturn = IsAWellFormattedGUID(sGUID);

            return bReturn;
        } // END internal static bool IsAWellFormattedGUID (String sGUID, bool bNotifyIfNot)
        internal static bool DoesSupportASAKeys(string sHardwareIdentifier)
        {
            bool bNotifyIfIncompatible = false;
            return DoesSupportASAKeys(sHardwareIdentifier, bNotifyIfIncompatible);
        } // END internal static bool DoesSupportASAKeys (String sHardwareIdentifier)
        /// <summary>
        /// The compared span, characters 20 to 36, is the fourth and fifth GUID groups. ToUpper
        /// makes the match case-insensitive, so a lower-case identifier with the same tail is
        /// accepted too.
        /// </summary>
        internal static bool DoesSupportASAKeys(string sHardwareIdentifier, bool bNotifyIfNot)
        {
            try
            {
                if (!IsAWellFormattedGUID(sHardwareIdentifier, bNotifyIfNot))
                {
                    return false;
                }

                //First 9 characters are not protocol specific
                if (sHardwareIdentifier.Substring(20, 17).ToUpper() == "BC3A-00AA000CBE35")
                {
                    return true;
                }
            }
            catch
            {
                return false;
            }
            return false;
        } // END internal static bool DoesSupportASAKeys (String sHardwareIdentifier, bool bNotifyIfNot)
        internal static bool IsAHarmonyPath(string sHarmonyPath)
        {
            if (sHarmonyPath == null || sHarmonyPath == "")
            {
                return false;
            }

            //Split path into server and remainder.  LEGACY:  Remainder of path may be server and harmony path
            string sTempPath = GetComputerNameFromHarmonyPath(sHarmonyPath);// This is the server name for a standard Harmony Path, but may be a harmony path in the odd case that there are multiple colons in the path.
            string sPathPath = GetRelativeHarmonyPath(sHarmonyPath);//This is the Harmony path for a standard Harmony Path, or may be the server name in the odd case that there are multiple colons in the path.

            // Both helpers return empty together when there is no '!', when it is the first
            // character, or when it is the last.
            if (sTempPath.Length < 1 || sPathPath.Length < 1)
            {
                return false;
            }
            if (!IsValidComputerName(sTempPath))
            {
                return false;
            }
            if (!IsValidRelativeHarmonyPath(sPathPath))
            {
                return false;
            }
            return true;
        } // END internal static bool IsAHarmonyPath (String sHarmonyPath)
        internal static string GetComputerNameFromHarmonyPath(string sHarmonyPath)
        {
            // Splitting at the last '!' leaves any earlier '!' in the computer-name part, which
            // IsValidComputerName does not list as illegal.
            int iIndexOfLastBang = sHarmonyPath.LastIndexOf('!');
            if (iIndexOfLastBang < 0)
            {
                return "";
            }
            // A '!' at index 0 would leave an empty computer name, so it is treated like a missing
            // separator.
            if (iIndexOfLastBang < 1)
            {
                return "";
            }
            if (iIndexOfLastBang == sHarmonyPath.Length - 1)
            {
                return "";
            }

            return sHarmonyPath.Substring(0, iIndexOfLastBang);
        } // END internal static string GetComputerNameFromHarmonyPath (String sHarmonyPath)
        internal static string GetRelativeHarmonyPath(string sHarmonyPath)
        {
            int iIndexOfLastBang = sHarmonyPath.LastIndexOf('!');
            if (iIndexOfLastBang < 0)
            {
                return "";
            }
            if (iIndexOfLastBang < 1)
            {
                return "";
            }
            if (iIndexOfLastBang == sHarmonyPath.Length - 1)
            {
                return "";
            }

            return sHarmonyPath.Substring(iIndexOfLastBang + 1);
        } // END internal static string GetRelativeHarmonyPath (String sHarmonyPath)
        /// <summary>
        /// A valid computer name is 1 to 15 characters with no control or whitespace characters. It
        /// also may not contain any punctuation in sIllegals: backslash, slash, square brackets,
        /// pipe, angle brackets, plus, equals, semicolon, comma or question mark.
        /// </summary>
        internal static bool IsValidComputerName(string sComputerName)
        {
            if (sComputerName == null || sComputerName.Length < 1)
            {
                return false;
            }
            if (sComputerName.Length > 15)
            {
                return false;
            }
            String sIllegals = @"\/\\[]|<>+=;,?";//@ method
            foreach (char c  in sComputerName)
            {
                if (sIllegals.IndexOf(c) > -1)
                {
                    return false;
                }
                if (char.IsControl(c) || char.IsWhiteSpace(c))
                {
                    return false;
                }
            }
            return true;
        } // END internal static bool IsValidComputerName (String sComputerName)
        internal static bool IsValidRelativeHarmonyPath(string sRelativeHarmonyPath)
        {
            if (sRelativeHarmonyPath == null)
            {
                return false;
            }
            if (sRelativeHarmonyPath.Length < 1)
            {
                return false;
            }
            if (
                sRelativeHarmonyPath[sRelativeHarmonyPath.Length - 1] == '\\' ||
                sRelativeHarmonyPath[0] == '\\')
            {
                return false;
            }
            String sIllegals = @"!:/";//@ method
            // These counters describe only the current segment and are reset after each backslash.
            int currentNodeStart = 0; int currentNodeLength = 0;
            int dotTotalCount = 0;
            bool haveLetter = false;
            for (int i = 0; i < sRelativeHarmonyPath.Length; i++)
            {
                char current = sRelativeHarmonyPath[i];
                if (sIllegals.IndexOf(current) > -1 || char.IsControl(current))
                {
                    return false;
                }
                if (char.IsLetter(current))
                {
                    haveLetter = true;
                }

                if (current == '.')
                {
                    // A letter before a dot already rules out a dotted number; letters after the
                    // dots are caught when the segment ends.
                    if (haveLetter)
                    {
                        return false;
                    }
                    dotTotalCount++;
                    // The i == 0 and last-position tests run first, so the short-circuit keeps i -
                    // 1 and i + 1 inside the string.
                    if (i == 0 || i == sRelativeHarmonyPath.Length - 1 ||
                        !(char.IsDigit(sRelativeHarmonyPath[i - 1]) && char.IsDigit(sRelativeHarmonyPath[i + 1])))
                    {
                        return false;
                    }
                }
                if (current == '\\')
                {
                    if (dotTotalCount > 0 && dotTotalCount != 3)
                    {
                        return false;
                    }
                    if (dotTotalCount > 0 && haveLetter)
                    {
                        return false;
                    }
                    // Two adjacent backslashes give a length of 0, which rejects empty segments.
                    currentNodeLength = i - currentNodeStart;
                    if (currentNodeLength < 1)
                    {
                        return false;
                    }
                    if (currentNodeLength > 16)//1756-DNB\B\A
                    {
                        return false;
                    }
                    currentNodeStart = i + 1; haveLetter = false; dotTotalCount = 0;
                }
            }
            // The final segment has no closing backslash, so its dot and letter rules are
            // rechecked here.
            if (dotTotalCount > 0 && dotTotalCount != 3)
            {
                return false;
            }
            if (dotTotalCount > 0 && haveLetter)
            {
                return false;
            }
            // With no backslash the whole path is one segment, and a dotted number may not stand
            // alone.
            if (sRelativeHarmonyPath.LastIndexOf('\\') < 0)
            {
                if (dotTotalCount > 0)
                {
                    return false;
                }
            }
            return true;
        } // END internal static bool IsValidRelativeHarmonyPath (String sRelativeHarmonyPath)

    }
}
