using System;

namespace MotionDatabaseInterface
{
    /// <summary>
    /// class for looking up motor types for derived motor overrides
    /// </summary>
    internal class MotorTableLookup
    {
        /// <summary>
        /// get the stored database motor type based on the type
        /// </summary>
        /// <param name="motorType"> the type of rotary motor to be checked </param>
        /// <returns> the table name of the given motor type </returns>
        /// <exception cref="ArgumentException"> the motor type provides does not match one in the database </exception>
        public static string GetRotaryMotorTableString(MotorTypeEnum motorType)
        {
            string motorTable = null;

            switch (motorType)
            {
                case MotorTypeEnum.INDUCTION_ROTARY:
                    {
                        motorTable = "InductionRotaryMotor";
                        break;
                    }
                case MotorTypeEnum.PM_ROTARY:
                    {
                        motorTable = "PMRotaryMotor";
                        break;
                    }
                case MotorTypeEnum.INTERIOR_PM_ROTARY:
                    {
                        motorTable = "IPMRotaryMotor";
                        break;
                    }
                default:
                    {
                        throw new ArgumentException("The Motor Type doesn't match the Motor or Attributes class being created.");
                    }
            }

            return motorTable;
        }

        /// <summary>
        /// get the stored database motor type based on the type
        /// </summary>
        /// <param name="motorType"> the type of linear motor to be checked </param>
        /// <returns> the table name of the given motot type </returns>
        /// <exception cref="ArgumentException"> the motor type provides does not match one in the database </exception>
        public static string GetLinearMotorTableString(MotorTypeEnum motorType)
        {
            string motorTable = null;

            switch (motorType)
            {
                case MotorTypeEnum.INDUCTION_LINEAR:
                    {
                        motorTable = "InductionLinearMotor";
                        break;
                    }
                case MotorTypeEnum.PM_LINEAR:
                    {
                        motorTable = "PMLinearMotor";
                        break;
                    }
                case MotorTypeEnum.PM_LINEAR_SECTION:
                    {
                        motorTable = "PMLinearSectionMotor";
                        break;
                    }
                case MotorTypeEnum.PM_LINEAR_MOVER:
                    {
                        motorTable = "PMLinearMoverMotor";
                        break;
                    }
                default:
                    {
                        throw new ArgumentException("The Motor Type doesn't match the Motor or Attributes class being created.");
                    }
            }

            return motorTable;
        }

        /// <summary>
        /// get the stored database motor type based on the type
        /// </summary>
        /// <param name="motorType"> the type of pm motor to be checked </param>
        /// <returns> the table name of the given motor </returns>
        /// <exception cref="ArgumentException"> the motor type provides does not match one in the database </exception>
        public static string GetPMMotorTableString(MotorTypeEnum motorType)
        {
            string motorTable = null;

            switch (motorType)
            {
                case MotorTypeEnum.PM_LINEAR:
                    {
                        motorTable = "PMLinearMotor";
                        break;
                    }
                case MotorTypeEnum.PM_ROTARY:
                    {
                        motorTable = "PMRotaryMotor";
                        break;
                    }
                case MotorTypeEnum.INTERIOR_PM_ROTARY:
                    {
                        motorTable = "IPMRotaryMotor";
                        break;
                    }
                case MotorTypeEnum.PM_LINEAR_SECTION:
                    {
                        motorTable = "PMLinearSectionMotor";
                        break;
                    }
                case MotorTypeEnum.PM_LINEAR_MOVER:
                    {
                        motorTable = "PMLinearMoverMotor";
                        break;
                    }
                default:
                    {
                        throw new ArgumentException("The Motor Type doesn't match the Motor or Attributes class being created.");
                    }
            }

            return motorTable;
        }

        /// <summary>
        /// get the stored database motor type based on the type
        /// </summary>
        /// <param name="motorType"> the type of induction motor to be checked </param>
        /// <returns> the table name of the given motor </returns>
        /// <exception cref="ArgumentException"> the motor type provides does not match one in the database </exception>
        public static string GetInductionMotorTableString(MotorTypeEnum motorType)
        {
            string motorTable = null;

            switch (motorType)
            {
                case MotorTypeEnum.INDUCTION_ROTARY:
                    {
                        motorTable = "InductionRotaryMotor";
                        break;
                    }
                case MotorTypeEnum.INDUCTION_LINEAR:
                    {
                        motorTable = "InductionLinearMotor";
                        break;
                    }
                default:
                    {
                        throw new ArgumentException("The Motor Type doesn't match the Motor or Attributes class being created.");
                    }
            }

            return motorTable;
        }
    }
}
