namespace MotionDatabaseInterface
{
  using System;
  using System.Runtime.InteropServices;
  using System.Security.Permissions;

  /// <summary>
  /// This is an interface to IMotionDatabase::IMotor2 interface. This is used 
  /// for CIP motors only.
  /// </summary>
  [ComVisible(true), Guid("A3B71E5A-D481-4BCC-9838-88EF3D6CD932"), ComImport]
  public interface IMotor2 : IMotor
  {
    new uint MotorID { get; }
    new uint CompoundMotorID { get; }
    new ushort MotorFeedbackType { get; }
    new float Voltage { get; }
    new float RatedVelocity { get; }
    new float RatedCurrent { get; }
    new float PeakCurrent { get; }
    new float InertiaOrMovingMass { get; }
    new float TorqueOrForceConstant { get; }
    new uint FeedbackCycles { get; }
    new float Acceleration { get; }
    new float ContTorqueLimit { get; }
    new uint Units { get; }
    new bool Polarity { [return: MarshalAs(UnmanagedType.VariantBool)] get; }
    new float RatedPower { get; }
    new float OverloadLimit { get; }
    new bool ThermalSwitch { [return: MarshalAs(UnmanagedType.VariantBool)] get; }
    new float ThermalCapacitanceWtoA { get; }
    new float ThermalResistanceWtoA { get; }
    new float MaxVelocity { get; }
    new float DampCoefficient { get; }
    new string CatalogNumber { get; }
    new byte[] DataBlob { [return: MarshalAs(UnmanagedType.SafeArray)] get; }
    new ushort MotorType { get; }
    new byte LoadType { get; }
    new byte ActuatorType { get; }
    new float FeedbackDeviceLength { get; }
    new uint Turns { get; }

    /// <summary>
    /// This is an interface to IMotionDatabase::IMotor2::get_MotorMaxWindingTemp.
    /// This is used to obtain the motor's max winding temperature.
    /// </summary>
    float MotorMaxWindingTemp { get; }
  }
}
