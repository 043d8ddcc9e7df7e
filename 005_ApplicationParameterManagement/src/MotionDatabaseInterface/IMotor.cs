/*
 * Read-only view of one motor record held by the native database and returned by the motor
 * creation methods; each property is a COM getter bound in declaration order.
 */
namespace MotionDatabaseInterface
{
  using System;
  using System.Runtime.InteropServices;

  /// <summary>
  /// This is an interface to IMotionDatabase::IMotor COM interface.
  /// </summary>
  [ComVisible(true), Guid("AD403218-0B46-3C8D-8F57-C2E465556BE7"), ComImport]
  public interface IMotor
  {
    uint MotorID { get; }
    uint CompoundMotorID { get; }
    ushort MotorFeedbackType { get; }
    float Voltage { get; }
    float RatedVelocity { get; }
    float RatedCurrent { get; }
    float PeakCurrent { get; }
    float InertiaOrMovingMass { get; }
    float TorqueOrForceConstant { get; }
    uint FeedbackCycles { get; }
    float Acceleration { get; }
    float ContTorqueLimit { get; }
    uint Units { get; }
    /// <summary>
    /// Read as VARIANT_BOOL, where -1 means true and 0 means false.
    /// </summary>
    bool Polarity { [return:MarshalAs(UnmanagedType.VariantBool)] get; }
    float RatedPower { get; }
    float OverloadLimit { get; }
    bool ThermalSwitch { [return: MarshalAs(UnmanagedType.VariantBool)]get; }
    float ThermalCapacitanceWtoA { get; }
    float ThermalResistanceWtoA { get; }
    float MaxVelocity { get; }
    float DampCoefficient { get; }
    string CatalogNumber { get; }
    /// <summary>
    /// Arrives as a SAFEARRAY of bytes and is marshaled into a managed byte array.
    /// </summary>
    byte[] DataBlob { [return:MarshalAs(UnmanagedType.SafeArray)]get; }
    ushort MotorType { get; }
    byte LoadType { get; }
    byte ActuatorType { get; }
    float FeedbackDeviceLength { get; }
    uint Turns { get; }
  }
}
