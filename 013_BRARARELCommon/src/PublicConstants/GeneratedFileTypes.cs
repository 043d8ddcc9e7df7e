/*
 * Lists generated file kinds both as an enum and as type strings.
 */
namespace BRARAREL.Common.PublicConstants
{
    public enum GENERATED_FILE_TYPE
    {
        VIEW,
        WIZARD,
        COMPLEX_VIEW,
        UNDEFINED,
    }

    /// <summary>
    /// Each string matches one enum member, in the same order.
    /// </summary>
    public static class GeneratedFileTypes
    {
        public const string GENERATED_VIEW_TYPE = "GeneratedView";
        public const string GENERATED_WIZARD_TYPE = "GeneratedWizard";
        public const string GENERATED_COMPLEX_VIEW_TYPE = "GeneratedComplexView";
    }
}
