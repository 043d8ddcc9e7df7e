/*
 * Scaling strategy whose factor is always 1, leaving values unchanged when multiplied.
 */
namespace MotionDatabaseInterface
{
    class NoScalingStrategy : AScalingStrategy
    {
        #region AScalingStrategy Members
        public override float ScalingFactor
        {
            get { return 1.0f; }
        }
        #endregion
    }

}
