namespace MotionDatabaseInterface
{
  using System;
  using System.Runtime.InteropServices;

  /// <summary>
  /// This is an interface to IMotionDatabase::IPMLinearSectionMotor.
  /// It provides access to linear section motor specific information.
  /// </summary>
  [ComVisible(true), Guid("42ED1767-FFF6-44C7-87E9-7859BF0FC2A7"), ComImport]
  public interface IPMLinearSectionMotor
  {
    /// <summary>
    /// This is an interface to IMotionDatabase::IPMLinearSectionMotor::get_Resistance.
    /// This is used to determine the stator resistance of a linear section motor.
    /// </summary>
    float Resistance { get; }

    /// <summary>
    /// This is an interface to IMotionDatabase::IPMLinearSectionMotor::get_Inductance.
    /// This is used to determine the phase-phase inductance of a linear section motor.
    /// </summary>
    float Inductance { get; }

    /// <summary>
    /// This is an interface to IMotionDatabase::IPMLinearSectionMotor::get_IntegralLimitSwitch.
    /// This is used to determine if the limit switch information is integral with
    /// the feedback of a linear section motor.
    /// </summary>
    bool IntegralLimitSwitch { get; }

  }
}
