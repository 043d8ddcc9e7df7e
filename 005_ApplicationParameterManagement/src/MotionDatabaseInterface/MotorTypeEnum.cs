namespace MotionDatabaseInterface
{
  /// <summary>
  /// Enumeration for the supported motor types.
  /// </summary>
  public enum MotorTypeEnum
  {
    UNDEFINED = 0,
    PM_ROTARY = 1,
    INDUCTION_ROTARY = 2,
    PM_LINEAR = 3,
    INDUCTION_LINEAR = 4,
    INTERIOR_PM_ROTARY = 5,
    PM_LINEAR_SECTION = 128,
    PM_LINEAR_MOVER = 129
  };
}
