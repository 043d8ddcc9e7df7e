namespace MotionDatabaseInterface
{
  /// <summary>
  /// Enumeration for the supported product types.
  /// </summary>
  public enum ProductTypeEnum
  {
    CIP_MOTION_DRIVE = 37,
    CIP_MOTION_SAFETY_DRIVE = 45,
    CIP_MOTION_ENCODER = 47,
    CIP_MOTION_CONVERTER = 48,
    CIP_MOTION_IO = 49,
    SERCOS_DRIVE = 115,
    CIP_MOTION_SAFETY_TRACK_SECTION = 169
  };
}
