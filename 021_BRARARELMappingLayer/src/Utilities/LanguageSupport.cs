/*
 * Turns a Windows language ID into a three-letter Windows or two-letter ISO language name; for
 * example, 1033 gives "ENU" or "en". The session overload reads LanguageId from an ISession3 and
 * otherwise returns those English defaults.
 */
using BRARAREL.Common.Interfaces;
using static BRARAREL.MappingLayer.Common.Constants;
using System.Globalization;

namespace BRARAREL.MappingLayer.Utilities
{
    class LanguageSupport
    {
        internal static string GetLanguage(int languageId, LANGUAGE.LANGUAGE_NAME_TYPE nameType = LANGUAGE.LANGUAGE_NAME_TYPE.ThreeLetterWindows)
        {
            // An unsupported ID makes GetCultureInfo throw.
            CultureInfo sessionCulture = CultureInfo.GetCultureInfo(languageId);
            return nameType == LANGUAGE.LANGUAGE_NAME_TYPE.ThreeLetterWindows ? sessionCulture.ThreeLetterWindowsLanguageName : sessionCulture.TwoLetterISOLanguageName;
        }

        internal static string GetLanguage(ISession session, LANGUAGE.LANGUAGE_NAME_TYPE nameType = LANGUAGE.LANGUAGE_NAME_TYPE.ThreeLetterWindows)
        {
            if (session is ISession3 session3)
                return GetLanguage(session3.LanguageId, nameType);

            return nameType == LANGUAGE.LANGUAGE_NAME_TYPE.ThreeLetterWindows ? "ENU" : "en"; // when ISession does not provide the language we use en-us
        }
    }
}
