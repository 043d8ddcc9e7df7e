/*
 * Names the two inclusive comparisons: at most and at least.
 */
namespace MotionKinetixAcmPlugins
{
    public enum ComparisonOperator
    {
        LessThanOrEqualTo,
        GreaterThanOrEqualTo
    }
}
