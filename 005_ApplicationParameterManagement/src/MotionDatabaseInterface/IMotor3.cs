namespace MotionDatabaseInterface
{
  using System;
  using System.Runtime.InteropServices;

  /// <summary>
  /// This is an interface to IMotionDatabase::IMotor3 interface. This is used 
  /// for CIP motors only.
  /// </summary>
  [ComVisible(true), Guid("FF042C33-7664-42F7-A49F-9F9B2A436F60"), ComImport]
  public interface IMotor3 : IMotor2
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

    /// <summary>
    /// This is an interface to IMotionDatabase::IMotor3::get_SILRating.
    /// This is used to obtain the motor's SIL rating (none, SIL 2/3).
    /// </summary>
    byte SILRating { get; }

    /// <summary>
    /// This is an interface to IMotionDatabase::IMotor3::get_SafetyFeedbackCycles.
    /// This is used to obtain the motor's distance (in LDC counts) for the SIL position verification.
    /// </summary>
    uint SafetyFeedbackCycles { get;  }
  }
}
