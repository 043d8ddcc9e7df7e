/*
 * 1033 is 0x0409 in hex, the form that the IConfig.LanguageId comment uses.
 */
namespace BRARAREL.Common.PublicConstants
{
    public static class Languages
    {
        public const int EN_US_LANGUAGE_ID = 1033;
    }
}
