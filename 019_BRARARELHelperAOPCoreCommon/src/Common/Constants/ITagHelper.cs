namespace BRARAREL.Helper.AOPCore.Common.Common.Constants
{
    /// <summary>
    /// Common Constants to be used by Helpers.
    /// </summary>
    internal static class ITagHelper
    {
        /// <summary>
        /// Constant for ITag Helper
        /// </summary>
        internal const string INTERNAL_ID = "PRIVADORHelperCommon_ITag";

        /// <summary>
        /// HRESULT for member variable was not found in ITag Instance
        /// </summary>
        internal const int RxAOPE_MEMBER_VARIABLE_WAS_NOT_FOUND = unchecked((int)0x80070057);

        /// <summary>
        /// Maximum no. of Connection Interfaces present in a Node.
        /// </summary>
        internal const int MAX_CONNECTION_INTERFACES_COUNT = 16;
    }
}
