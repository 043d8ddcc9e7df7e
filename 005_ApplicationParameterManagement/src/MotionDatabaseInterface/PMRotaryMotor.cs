namespace MotionDatabaseInterface
{
    /// <summary>
    /// constructor for the PM Rotary Motor motor object that stores the database information on construction
    /// </summary>
    internal class PMRotaryMotor : AMotor, IPMRotaryMotor
    {
        private PMMotorAttributes _PMAttributes;
        private RotaryMotorAttributes _RotaryAttributes;
        /// <summary>
        /// constructor for the pm rotary motor
        /// </summary>
        /// <param name="motorCatalogNumber"> catalog number of motor passedm from constructor into general motor constructor  </param>
        /// <param name="feedbackTypeStrategy"> feedback strategy passed from constructor into general motor constructor  </param>
        /// <param name="scalingStrategy"> scaling strategy passed from constructor into general motor constructor  </param>
        /// <exception cref="InvalidDataException"> the motor type within the database did not match this derived motor type object</exception>
        /// <exception cref="ObjectCreationFailedException"> the object failed to construct due to the database or base class constructing incorrectly</exception>
        public PMRotaryMotor(string motorCatalogNumber, AFeedbackTypeStrategy feedbackTypeStrategy, AScalingStrategy scalingStrategy) : base(motorCatalogNumber, feedbackTypeStrategy, scalingStrategy)
        {
            InputValidator.ValidateReference(feedbackTypeStrategy);
            InputValidator.ValidateReference(scalingStrategy);

            _RotaryAttributes = new RotaryMotorAttributes(_ID, MotorTypeEnum.PM_ROTARY);
            _PMAttributes = new PMMotorAttributes(_ID, MotorTypeEnum.PM_ROTARY);

            base._InertiaOrMovingMass = _RotaryAttributes.Inertia;
            base._TorqueOrForceConstant = _PMAttributes.TorqueOrForceConstant;
            base._RatedTorqueOrForce = _PMAttributes.RatedTorqueOrForce;

            ConstructGeneralMotorData(motorCatalogNumber, "PMRotaryMotor");
        }

        /// <summary>
        /// Getter method for the PM Rotary Motor pole count
        /// </summary>
        public uint Poles
        {
            get { return _RotaryAttributes.Poles; }
        }

        /// <summary>
        /// Getter method for the PM Rotary Motor Inertia, an alias for InertiaOrMovingMass
        /// </summary>
        public float Inertia
        {
            get { return InertiaOrMovingMass; }
        }

        /// <summary>
        /// Getter method for the PM Rotary Motor Resistance
        /// </summary>
        public float Resistance
        {
            get { return _PMAttributes.Resistance; }
        }

        /// <summary>
        /// Getter method for the PM Rotary Motor Inductance
        /// </summary>
        public float Inductance
        {
            get { return _PMAttributes.Inductance; }
        }

        /// <summary>
        /// Getter method for the FluxSaturation property
        /// </summary>
        public float[] FluxSaturation
        {
            get { return _PMAttributes.FluxSaturation; }
        }

        /// <summary>
        /// Getter method for the PM Rotary Motor Rated Torque property
        /// </summary>
        public float RatedTorque
        {
            get { return _PMAttributes.RatedTorqueOrForce; }
        }

        /// <summary>
        /// Getter method for the PM Rotary Motor Torque Constant property
        /// </summary>
        public float TorqueConstant
        {
            get { return TorqueOrForceConstant; }
        }

        /// <summary>
        /// Getter method for the PM Rotary Motor Voltage Constant property
        /// </summary>
        public float VoltageConstant
        {
            get { return _PMAttributes.VoltageConstant; }
        }

        /// <summary>
        /// Getter method for the PM Rotary Motor FactoryAligned property
        /// </summary>
        public bool FactoryAligned
        {
            get { return _PMAttributes.FactoryAligned; }
        }

        /// <summary>
        /// Getter method for the PM Rotary Motor CommutationOffset property
        /// </summary>
        public float CommutationOffset
        {
            get { return _PMAttributes.CommutationOffset; }
        }
    }
}
