namespace MotionDatabaseInterface 
{
  using System;
  using System.Runtime.InteropServices;
  using System.Security.Permissions;

  /// <summary>
  /// This is an Obsolete interface.  Use IMotionSystem8 instead.
  /// </summary>
  [ComVisible(true), Guid("AED79EE3-457C-39DA-A10A-EDBA99A54296"), ComImport]
  public interface IMotionSystemLegacy
  {
    /// <summary>
    /// This is an Obsolete method.  Use IMotionSytem8.CreateSercosDriveByVersion instead.
    /// </summary>
    void CreateSercosDriveByVersion(
        [In] ushort theDriveProductCode,
        [In] byte MajorRev,
        [In] byte MinorRev,
        [Out] out IDrive ppDrive);

    /// <summary>
    /// This is an Obsolete method.  Use IMotionSytem8.CreateSercosAmplifier instead.
    /// </summary>
    void CreateAmplifier(
      [In] ushort theAmplifierID,
      [Out] out IAmplifier ppAmplifier);

    /// <summary>
    /// This is an Obsolete method.  Use IMotionSytem8.CreateBusRegulator instead.
    /// </summary>
    void CreateBusRegulator(
      [In] ushort theBusRegulatorID,
      [Out] out IBusRegulator ppBusRegulator);

    /// <summary>
    /// This is an Obsolete method.  Use IMotionSytem8.CreateSercosMotor instead.
    /// </summary>
    void CreateSercosMotor(
      [In] uint theMotorID,
      [Out] out IMotor ppMotor);
  }
}
