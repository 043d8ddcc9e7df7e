namespace MotionDatabaseInterface
{
  using System;
  using System.Runtime.InteropServices;

  /// <summary>
  /// This is an interface to IMotionDatabase::IPMLinearMoverMotor.
  /// It provides access to linear mover motor specific information.
  /// </summary>
  [ComVisible(true), Guid("831B5AB2-1653-47C9-8D65-3B275F5E4A27"), ComImport]
  public interface IPMLinearMoverMotor
  {
    /// <summary>
    /// This is an interface to IMotionDatabase::IPMLinearMoverMotor::get_PolePitch.
    /// This is used to determine the pole pitch of a linear mover motor.
    /// </summary>
    float PolePitch { get; }

    /// <summary>
    /// This is an interface to IMotionDatabase::IPMLinearMoverMotor::get_MovingMass.
    /// This is used to determine the moving mass of a linear mover motor.
    /// </summary>
    float MovingMass { get; }

    /// <summary>
    /// This is an interface to IMotionDatabase::IPMLinearMoverMotor::get_FluxSaturation.
    /// This is used to determine the motor's flux saturation for a linear motor.
    /// </summary>
    float[] FluxSaturation { get; }

    /// <summary>
    /// This is an interface to IMotionDatabase::IPMLinearMoverMotor::get_RatedForce.
    /// This is used to determine the motor's continuous force in Newtons.
    /// </summary>
    float RatedForce { get; }

    /// <summary>
    /// This is an interface to IMotionDatabase::IPMLinearMoverMotor::get_ForceConstant.
    /// This is used to determine the motor's RMS amplitude force constant.
    /// </summary>
    float ForceConstant { get; }

    /// <summary>
    /// This is an interface to IMotionDatabase::IPMLinearMoverMotor::get_VoltageConstant.
    /// This is used to determine the motor's L-L RMS voltage constant at 1 m/s.
    /// </summary>
    float VoltageConstant { get; }

    /// <summary>
    /// This is an interface to IMotionDatabase::IPMLinearMoverMotor::get_CenterOfMassOffset.
    /// This is used to determine the center of mass offset (in motor electrical cycles).
    /// </summary>
    float CenterOfMassOffset { get; }

    /// <summary>
    /// This is an interface to IMotionDatabase::IPMLinearMoverMotor::get_TrackMoverLength.
    /// This is used to determine the track mover length (in motor electrical cycles).
    /// </summary>
    float TrackMoverLength { get; }

    /// <summary>
    /// This is an interface to IMotionDatabase::IPMLinearMoverMotor::get_IntegralLimitSwitch.
    /// This is used to determine if the limit switch information is integral with
    /// the feedback of a linear mover motor.
    /// </summary>
    bool IntegralLimitSwitch { get; }
  }
}
