namespace BRARAREL.Common
{
    /// <summary>
    /// Error texts of this assembly's XML support.
    /// </summary>
    internal static class PrivateConstants
    {
        internal static class ERRORS
        {
            internal const string IS_NULL_WITH_PARAM = "{0} is null.";
            internal const string ATTR_NAME_IS_EMPTY = "Attribute name is empty.";
            internal const string ATTR_VALUE_IS_EMPTY = "Value of attribute '{0}' is empty.";
            internal const string DEVICE_LIST_IS_EMPTY = "Device list is empty.";
        }
    }
}
