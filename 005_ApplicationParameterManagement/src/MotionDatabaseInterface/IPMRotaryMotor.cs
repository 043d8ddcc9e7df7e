namespace MotionDatabaseInterface
{
  using System;
  using System.Runtime.InteropServices;

  /// <summary>
  /// This is an interface to IMotionDatabase::IPMRotaryMotor
  /// </summary>
  [ComVisible(true), Guid("C33A1C17-1675-339F-9C67-9AB99496FDC1"), ComImport]
  public interface IPMRotaryMotor
  {
    /// <summary>
    /// This is an interface to IMotionDatabase::IPMRotaryMotor::get_Poles.
    /// This is used to determine the number of Poles of a rotary motor.
    /// </summary>
    uint Poles { get; }

    /// <summary>
    /// This is an interface to IMotionDatabase::IPMRotaryMotor::get_Inertia.
    /// This is used to determine the inertia of a rotary motor.
    /// </summary>
    float Inertia { get; }

    /// <summary>
    /// This is an interface to IMotionDatabase::IPMRotaryMotor::get_Resistance.
    /// This is used to determine the stator resistance of a rotary motor.
    /// </summary>
    float Resistance { get; }

    /// <summary>
    /// This is an interface to IMotionDatabase::IPMRotaryMotor::get_Inductance.
    /// This is used to determine the phase-phase inductance of a rotary motor.
    /// </summary>
    float Inductance { get; }

    /// <summary>
    /// This is an interface to IMotionDatabase::IPMRotaryMotor::get_FluxSaturation.
    /// This is used to determine the flux saturation of a rotary motor.
    /// </summary>
    float[] FluxSaturation { get; }

    /// <summary>
    /// This is an interface to IMotionDatabase::IPMRotaryMotor::get_RatedTorque.
    /// This is used to determine the rated (continuous) torque of a rotary motor.
    /// </summary>
    float RatedTorque { get; }

    /// <summary>
    /// This is an interface to IMotionDatabase::IPMRotaryMotor::get_TorqueConstant.
    /// This is used to determine the torque constant of a rotary motor.
    /// </summary>
    float TorqueConstant { get; }

    /// <summary>
    /// This is an interface to IMotionDatabase::IPMRotaryMotor::get_VoltageConstant.
    /// This is used to determine the voltage constant of a rotary motor.
    /// </summary>
    float VoltageConstant { get; }

    /// <summary>
    /// This is an interface to IMotionDatabase::IPMRotaryMotor::get_FactoryAligned.
    /// This is used to determine if a rotary motor is factory aligned.
    /// </summary>
    bool FactoryAligned { get; }

    /// <summary>
    /// This is an interface to IMotionDatabase::IPMRotaryMotor::get_CommutationOffset.
    /// This is used to determine the commutation offset of a rotary motor.
    /// </summary>
    float CommutationOffset { get; }
  }
}
