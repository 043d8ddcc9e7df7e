namespace MotionDatabaseInterface
{
    internal class InteriorPMRotaryMotor : AMotor, IInteriorPMRotaryMotor
    {
        #region Constructor

        public InteriorPMRotaryMotor(string motorCatalogNumber, AFeedbackTypeStrategy feedbackTypeStrategy, AScalingStrategy scalingStrategy) : base(motorCatalogNumber, feedbackTypeStrategy, scalingStrategy)
        {
            InputValidator.ValidateReference(feedbackTypeStrategy);
            InputValidator.ValidateReference(scalingStrategy);

            _RotaryAttributes = new RotaryMotorAttributes(_ID, MotorTypeEnum.INTERIOR_PM_ROTARY);
            _PMAttributes = new PMMotorAttributes(_ID, MotorTypeEnum.INTERIOR_PM_ROTARY);

            _InertiaOrMovingMass = _RotaryAttributes.Inertia;
            _TorqueOrForceConstant = _PMAttributes.TorqueOrForceConstant;
            _RatedTorqueOrForce = _PMAttributes.RatedTorqueOrForce;
            ConstructGeneralMotorData(motorCatalogNumber, "IPMRotaryMotor");
        }
        #endregion

        #region IInteriorPMRotaryMotor requirements
        public uint Poles
        {
            get { return _RotaryAttributes.Poles; }
        }

        public float Inertia
        {
            get { return InertiaOrMovingMass; }
        }
        /// <summary>
        /// The resistance of the Motor. This is value is specified phase to phase.
        /// </summary>
        public float Resistance
        {
            get { return _PMAttributes.Resistance; }
        }
        /// <summary>
        /// Stator winding inductance along direct-axis in Henrys.
        /// </summary>
        public float LdInductance
        {
            get { return _PMAttributes.LdInductance; }
        }
        /// <summary>
        /// Stator winding inductance along quad-axis in Henrys.
        /// </summary>
        public float LqInductance
        {
            get { return _PMAttributes.LqInductance; }
        }
        /// <summary>
        /// The unsaturated permanent flux in the direct (d) axis.
        /// </summary>
        public float LdFluxSaturation
        {
            get { return _PMAttributes.LdFluxSaturation; }
        }
        /// <summary>
        /// An array of Lq flux saturation coefficients.
        /// </summary>
        public float[] LqFluxSaturation 
        {
            get { return _PMAttributes.LqFluxSaturation; }
        }
        /// <summary>
        /// Rated Torque of motor as it spins continuously
        /// </summary>
        public float RatedTorque
        {
            get { return _PMAttributes.RatedTorqueOrForce; }
        }
        /// <summary>
        /// Torque Constant of motor in Nm/A peak
        /// </summary>
        public float TorqueConstant
        {
            get { return TorqueOrForceConstant; }
        }
        /// <summary>
        /// Motor voltage at 1000 rpm
        /// </summary>
        public float VoltageConstant
        {
            get { return _PMAttributes.VoltageConstant; }
        }
        /// <summary>
        /// A flag indicating if the motor is pre aligned at the factory
        /// </summary>
        public bool FactoryAligned
        {
            get{return _PMAttributes.FactoryAligned;}
        }
        /// <summary>
        /// The commutation error in degrees as a reading from the encoder 
        /// </summary>
        public float CommutationOffset
        {
            get { return _PMAttributes.CommutationOffset; }
        }
        #endregion

        #region Member Variables
        private PMMotorAttributes _PMAttributes;
        private RotaryMotorAttributes _RotaryAttributes;

        #endregion
    }
}
