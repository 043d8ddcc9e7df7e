namespace MotionDatabaseInterface
{
  using System;
  using System.Runtime.InteropServices;
  using System.Security.Permissions;

  /// <summary>
  /// This is an Obsolete interface.  Use IMotionSystem8 instead.
  /// </summary>
  [ComVisible(true), Guid("6FBC7DD2-8B15-49e4-BFDE-CB18EEB5EB36"), ComImport]
  public interface IMotionSystemLegacy2 : IMotionSystemLegacy
  {
    /// <summary>
    /// This is an Obsolete method.  Use IMotionSytem8.CreateSercosDriveByVersion instead.
    /// </summary>
    new void CreateSercosDriveByVersion(
        [In] ushort theDriveProductCode,
        [In] byte MajorRev,
        [In] byte MinorRev,
        [Out] out IDrive ppDrive);

    /// <summary>
    /// This is an Obsolete method.  Use IMotionSytem8.CreateSercosAmplifier instead.
    /// </summary>
    new void CreateAmplifier(
      [In] ushort theAmplifierID,
      [Out] out IAmplifier ppAmplifier);

    /// <summary>
    /// This is an Obsolete method.  Use IMotionSytem8.CreateBusRegulator instead.
    /// </summary>
    new void CreateBusRegulator(
      [In] ushort theBusRegulatorID,
      [Out] out IBusRegulator ppBusRegulator);

    /// <summary>
    /// This is an Obsolete method.  Use IMotionSytem8.CreateSercosMotor instead.
    /// </summary>
    new void CreateSercosMotor(
      [In] uint theMotorID,
      [Out] out IMotor ppMotor);

    /// <summary>
    /// This is an Obsolete method.  Use IMotionSytem8.CreateSercosDriveByVersionEx instead.
    /// </summary>
    void CreateSercosDriveByVersionEx(
        [In] ushort theDriveProductCode,
        [In] byte MajorRev,
        [In] byte MinorRev,
        [Out, MarshalAs(UnmanagedType.Interface)] out object ppDrive);

    /// <summary>
    /// This is an Obsolete method.  Use IMotionSytem8.CreateSercosAmplifierEx instead.
    /// </summary>
    void CreateAmplifierEx(
      [In] ushort theAmplifierID,
      [Out, MarshalAs(UnmanagedType.Interface)] out object ppAmplifier);

    /// <summary>
    /// This is an Obsolete method.  Use IMotionSytem8.CreateBusRegulatorEx instead.
    /// </summary>
    void CreateBusRegulatorEx(
      [In] ushort theBusRegulatorID,
      [Out, MarshalAs(UnmanagedType.Interface)] out object ppBusRegulator);

    /// <summary>
    /// This is an Obsolete method.  Use IMotionSytem8.CreateSercosMotorEx instead.
    /// </summary>
    void CreateSercosMotorEx(
      [In] uint theMotorID,
      [Out, MarshalAs(UnmanagedType.Interface)] out object ppMotor);
  }
}
