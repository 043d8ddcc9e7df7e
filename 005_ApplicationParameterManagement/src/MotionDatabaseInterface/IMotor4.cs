namespace MotionDatabaseInterface
{
  using System;
  using System.Runtime.InteropServices;
  using System.Security.Permissions;

  /// <summary>
  /// This is an interface to IMotionDatabase::IMotor4 interface. This is used 
  /// for CIP motors only.
  /// </summary>
  [ComVisible(true), Guid("B7BA1C61-B2F1-44A2-9259-4E7502104133"), ComImport]
  public interface IMotor4 : IMotor3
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
    new float MotorMaxWindingTemp { get; }
    new byte SILRating { get; }
    new uint SafetyFeedbackCycles { get; }

    /// <summary>
    /// This is an interface to IMotionDatabase::IMotor4::GetCompatibleMotors.
    /// This is used to get the motors compatible with the particular motor.
    /// </summary>
    /// <param name="pMotorCatalogNumberList">Array of compatible motor names.</param>
    void GetCompatibleMotors(
      [Out, MarshalAs(UnmanagedType.SafeArray)] out string[] pMotorCatalogNumberList);
  }
}
