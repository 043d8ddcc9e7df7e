namespace MotionDatabaseInterface
{
    /// <summary>
    /// constructor for the PM Linear Section Motor object that stores the database information on construction
    /// </summary>
    internal class PMLinearSectionMotor : AMotor, IPMLinearSectionMotor
    {
        private PMMotorAttributes _PMAttributes;
        private LinearMotorAttributes _LinearAttributes;
        /// <summary>
        /// constructor for the pm linear section motor
        /// </summary>
        /// <param name="motorCatalogNumber"> catalog number of motor passedm from constructor into general motor constructor  </param>
        /// <param name="feedbackTypeStrategy"> feedback strategy passed from constructor into general motor constructor  </param>
        /// <param name="scalingStrategy"> scaling strategy passed from constructor into general motor constructor  </param>
        /// <exception cref="InvalidDataException"> the motor type within the database did not match this derived motor type object</exception>
        /// <exception cref="ObjectCreationFailedException"> the object failed to construct due to the database or base class constructing incorrectly</exception>
        public PMLinearSectionMotor(string motorCatalogNumber, AFeedbackTypeStrategy feedbackTypeStrategy, AScalingStrategy scalingStrategy) : base(motorCatalogNumber, feedbackTypeStrategy, scalingStrategy)
        {
            InputValidator.ValidateReference(feedbackTypeStrategy);
            InputValidator.ValidateReference(scalingStrategy);

            _LinearAttributes = new LinearMotorAttributes(_ID, MotorTypeEnum.PM_LINEAR_SECTION);
            _PMAttributes = new PMMotorAttributes(_ID, MotorTypeEnum.PM_LINEAR_SECTION);
            base._TorqueOrForceConstant = _PMAttributes.TorqueOrForceConstant;
            base._RatedTorqueOrForce = _PMAttributes.RatedTorqueOrForce;
        }
        /// <summary>
        /// Getter method for the PM Linear Section Motor Resistance
        /// </summary>
        public float Resistance
        {
            get { return _PMAttributes.Resistance; }
        }

        /// <summary>
        /// Getter method for the PM Linear Section Motor Inductance
        /// </summary>
        public float Inductance
        {
            get { return _PMAttributes.Inductance; }
        }
        /// <summary>
        /// Getter method for the Linear Motor Integral Limit Switch
        /// </summary>
        public bool IntegralLimitSwitch
        {
            get { return _LinearAttributes.IntegralLimitSwitch; }
        }
    }
}
