/*
 * Represents a linear induction motor. It combines data loaded by the AMotor base constructor with
 * linear and induction attribute objects, each of which runs its own database queries keyed by the
 * motor ID. The constructor copies moving mass, force constant and rated force into base fields
 * before calling ConstructGeneralMotorData. The properties then forward to the attribute objects
 * or to those base values.
 */
namespace MotionDatabaseInterface
{
    internal class InductionLinearMotor : AMotor, IInductionLinearMotor
    {
        #region Constructor

        /// <summary>
        /// The base constructor runs before this body. Both attribute objects query by the
        /// inherited _ID it leaves behind. A missing or malformed row surfaces as
        /// ObjectCreationFailedException from their constructors.
        /// </summary>
        public InductionLinearMotor(string motorCatalogNumber, AFeedbackTypeStrategy feedbackTypeStrategy, AScalingStrategy scalingStrategy) : base(motorCatalogNumber, feedbackTypeStrategy, scalingStrategy)
        {
            InputValidator.ValidateReference(feedbackTypeStrategy);
            InputValidator.ValidateReference(scalingStrategy);

            _LinearAttributes = new LinearMotorAttributes(_ID, MotorTypeEnum.INDUCTION_LINEAR);
            _InductionAttributes = new InductionMotorAttributes(_ID, MotorTypeEnum.INDUCTION_LINEAR);

            // The base fields are assigned before ConstructGeneralMotorData, which is called last.
            _InertiaOrMovingMass = _LinearAttributes.MovingMass;
            _TorqueOrForceConstant = _InductionAttributes.TorqueOrForceConstant;
            _RatedTorqueOrForce = _InductionAttributes.RatedTorqueOrForce;
            ConstructGeneralMotorData(motorCatalogNumber, "InductionLinearMotor");
        }
        #endregion

        #region IInductionLinearMotor Requirements

        /// <summary>
        /// LinearMotorAttributes returns the stored pole pitch multiplied by 1000.
        /// </summary>
        public float PolePitch
        {
            get { return _LinearAttributes.PolePitch; }
        }

        public float MovingMass
        {
            // Returns the base copy taken from LinearMotorAttributes.MovingMass during
            // construction.
            get { return InertiaOrMovingMass; }
        }

        public bool IntegralLimitSwitch
        {
            get { return _LinearAttributes.IntegralLimitSwitch; }
        }

        public float Frequency
        {
            get { return _InductionAttributes.Frequency; }
        }

        public float FluxCurrent
        {
            get { return (_InductionAttributes.FluxCurrent); }
        }

        public float StatorResistance
        {
            get { return (_InductionAttributes.StatorResistance); }
        }

        public float StatorLeakageReactance
        {
            get { return (_InductionAttributes.StatorLeakageReactance); }
        }

        public float MagnetizationReactance
        {
            get { return (_InductionAttributes.MagnetizationReactance); }
        }

        public float RotorResistance
        {
            get { return (_InductionAttributes.RotorResistance); }
        }

        public float RotorLeakageReactance
        {
            get { return (_InductionAttributes.RotorLeakageReactance); }
        }
        #endregion

        #region Member Variables
        private LinearMotorAttributes _LinearAttributes;
        private InductionMotorAttributes _InductionAttributes;
        #endregion
    }
}
