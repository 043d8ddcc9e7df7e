/*
 * Represents a rotary induction motor. The AMotor base constructor loads common data, then rotary
 * and induction attribute objects each query the database by the inherited motor ID. Inertia,
 * torque constant and rated torque are copied into base fields before ConstructGeneralMotorData
 * runs. The properties forward to the attribute objects or to those base values.
 */
namespace MotionDatabaseInterface
{
    internal class InductionRotaryMotor : AMotor, IInductionRotaryMotor
    {
        #region Constructor

        /// <summary>
        /// MotorTypeEnum.INDUCTION_ROTARY picks the rotary table through MotorTableLookup. A
        /// missing or malformed row makes construction fail with ObjectCreationFailedException.
        /// </summary>
        public InductionRotaryMotor(string motorCatalogNumber, AFeedbackTypeStrategy feedbackTypeStrategy, AScalingStrategy scalingStrategy) : base(motorCatalogNumber, feedbackTypeStrategy, scalingStrategy)
        {
            InputValidator.ValidateReference(feedbackTypeStrategy);
            InputValidator.ValidateReference(scalingStrategy);

            _RotaryAttributes = new RotaryMotorAttributes(_ID, MotorTypeEnum.INDUCTION_ROTARY);
            _InductionAttributes = new InductionMotorAttributes(_ID, MotorTypeEnum.INDUCTION_ROTARY);

            _InertiaOrMovingMass = _RotaryAttributes.Inertia;
            _TorqueOrForceConstant = _InductionAttributes.TorqueOrForceConstant;
            _RatedTorqueOrForce = _InductionAttributes.RatedTorqueOrForce;
            ConstructGeneralMotorData(motorCatalogNumber, "InductionRotaryMotor");
        }
        #endregion

        #region IInductionRotaryMotor requirements
        public uint Poles
        {
            get { return _RotaryAttributes.Poles; }
        }

        /// <summary>
        /// Returns the base copy taken from RotaryMotorAttributes.Inertia during construction.
        /// </summary>
        public float Inertia
        {
            get { return InertiaOrMovingMass; }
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
        private RotaryMotorAttributes _RotaryAttributes;
        private InductionMotorAttributes _InductionAttributes;
        #endregion
    }
}
