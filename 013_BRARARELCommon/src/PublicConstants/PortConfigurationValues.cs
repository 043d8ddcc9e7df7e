/*
 * Bounds a browser port range from 3333 to 3353, twenty apart.
 */
namespace BRARAREL.Common.PublicConstants
{
    public static class PortConfigurationValues
    {
        public const int START_RANGE_PORT = 3333;
        public const int END_RANGE_PORT = 3353;
	}
}
