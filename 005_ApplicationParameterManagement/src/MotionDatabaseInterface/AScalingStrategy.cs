/*
 * Base for objects that report a single multiplier through ScalingFactor.
 */
namespace MotionDatabaseInterface
{
    abstract class AScalingStrategy
    {
        public abstract float ScalingFactor { get; }
    }
}
