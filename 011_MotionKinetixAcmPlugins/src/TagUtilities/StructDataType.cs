/*
 * Marks a tag data type member whose type is a structure of the PS XML file rather than a base
 * type: MemberInfo hands out its default value, and the tag strategy then flattens the subtype.
 */
namespace MotionKinetixAcmPlugins.TagUtilities
{
    public struct StructDataType
    {
    }
}
