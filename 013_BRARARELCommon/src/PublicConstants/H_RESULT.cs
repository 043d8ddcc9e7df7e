/*
 * Defines only the success result, with value zero.
 */
namespace BRARAREL.Common.PublicConstants
{
    public enum H_RESULT
    {
        S_OK = 0
    }
}
