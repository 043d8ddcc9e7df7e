/*
 * Holds four device view attribute names; as XML names, they are case-sensitive when compared.
 */
namespace BRARAREL.Common.PublicConstants
{
    public static class ATTRIBUTE_NAMES_DV
    {
        public const string TYPE = "Type";
        public const string LABEL_ID = "LabelID";
        public const string NAME = "Name";
        public const string VALUE = "Value";
    }
}
