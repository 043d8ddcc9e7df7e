namespace MotionDatabaseInterface
{
  using System;
  using System.Runtime.InteropServices;

  /// <summary>
  /// This is an interface to IMotionDatabase::IPMLinearMotor.
  /// </summary>
  [ComVisible(true), Guid("5CF914B5-55E2-3571-973A-95FE15B77716"), ComImport]
  public interface IPMLinearMotor
  {
    /// <summary>
    /// This is an interface to IMotionDatabase::IPMLinearMotor::get_PolePitch.
    /// This is used to determine the pole pitch of a linear motor.
    /// </summary>
    float PolePitch { get; }

    /// <summary>
    /// This is an interface to IMotionDatabase::IPMLinearMotor::get_MovingMass.
    /// This is used to determine the moving mass of a linear motor.
    /// </summary>
    float MovingMass { get; }

    /// <summary>
    /// This is an interface to IMotionDatabase::IPMLinearMotor::get_IntegralLimitSwitch.
    /// This is used to determine if the limit switch information is integral with
    /// the feedback of a linear motor.
    /// </summary>
    bool IntegralLimitSwitch { get; }

    /// <summary>
    /// This is an interface to IMotionDatabase::IPMLinearMotor::get_Resistance.
    /// This is used to determine the stator resistance of a linear motor.
    /// </summary>
    float Resistance { get; }

    /// <summary>
    /// This is an interface to IMotionDatabase::IPMLinearMotor::get_Inductance.
    /// This is used to determine the phase-phase inductance of a linear motor.
    /// </summary>
    float Inductance { get; }

    /// <summary>
    /// This is an interface to IMotionDatabase::IPMLinearMotor::get_FluxSaturation.
    /// This is used to determine the motor's flux saturation for a linear motor.
    /// </summary>
    float[] FluxSaturation { get; }

    /// <summary>
    /// This is an interface to IMotionDatabase::IPMLinearMotor::get_RatedForce.
    /// This is used to determine the motor's continuous force in Newtons.
    /// </summary>
    float RatedForce { get; }

    /// <summary>
    /// This is an interface to IMotionDatabase::IPMLinearMotor::get_ForceConstant.
    /// This is used to determine the motor's RMS amplitude force constant.
    /// </summary>
    float ForceConstant { get; }

    /// <summary>
    /// This is an interface to IMotionDatabase::IPMLinearMotor::get_VoltageConstant.
    /// This is used to determine the motor's L-L RMS voltage constant at 1 m/s.
    /// </summary>
    float VoltageConstant { get; }

    /// <summary>
    /// This is an interface to IMotionDatabase::IPMLinearMotor::get_FactoryAligned.
    /// This is used to determine whether the motor is factory aligned.
    /// </summary>
    bool FactoryAligned { get; }

    /// <summary>
    /// This is an interface to IMotionDatabase::IPMLinearMotor::get_CommutationOffset.
    /// This is used to determine the commutation offset (in motor electrical cycles).
    /// </summary>
    float CommutationOffset { get; }
  }
}
