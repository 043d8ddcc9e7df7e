namespace MotionDatabaseInterface
{
    /// <summary>
    /// constructor for the PM Linear Motor motor object that stores the database information on construction
    /// </summary>
    internal class PMLinearMoverMotor : AMotor, IPMLinearMoverMotor
    {
        private PMMotorAttributes _PMAttributes;
        private LinearMotorAttributes _LinearAttributes;
        /// <summary>
        /// constructor for the pm linear motor
        /// </summary>
        /// <param name="motorCatalogNumber"> catalog number of motor passedm from constructor into general motor constructor  </param>
        /// <param name="feedbackTypeStrategy"> feedback strategy passed from constructor into general motor constructor  </param>
        /// <param name="scalingStrategy"> scaling strategy passed from constructor into general motor constructor  </param>
        /// <exception cref="InvalidDataException"> the motor type within the database did not match this derived motor type object</exception>
        /// <exception cref="ObjectCreationFailedException"> the object failed to construct due to the database or base class constructing incorrectly</exception>
        public PMLinearMoverMotor(string motorCatalogNumber, AFeedbackTypeStrategy feedbackTypeStrategy, AScalingStrategy scalingStrategy) : base(motorCatalogNumber, feedbackTypeStrategy, scalingStrategy)
        {
            InputValidator.ValidateReference(feedbackTypeStrategy);
            InputValidator.ValidateReference(scalingStrategy);

            _LinearAttributes = new LinearMotorAttributes(_ID, MotorTypeEnum.PM_LINEAR_MOVER);
            _PMAttributes = new PMMotorAttributes(_ID, MotorTypeEnum.PM_LINEAR_MOVER);

            base._InertiaOrMovingMass = _LinearAttributes.MovingMass;
            base._TorqueOrForceConstant = _PMAttributes.TorqueOrForceConstant;
            base._RatedTorqueOrForce = _PMAttributes.RatedTorqueOrForce;

            ConstructGeneralMotorData(motorCatalogNumber, "PMLinearMoverMotor");
        }

        /// <summary>
        /// Getter method for the Linear Motor pole pitch
        /// </summary>
        public float PolePitch
        {
            get { return _LinearAttributes.PolePitch; }
        }

        /// <summary>
        /// Getter method for the Linear Motor moving mass, an alias for inertia
        /// </summary>
        public float MovingMass
        {
            get { return InertiaOrMovingMass; }
        }

        /// <summary>
        /// Getter method for the PM Linear Motor FluxSaturation property
        /// </summary>
        public float[] FluxSaturation
        {
            get { return _PMAttributes.FluxSaturation; }
        }

        /// <summary>
        /// Getter method for the Linear Motor Integral Limit Switch
        /// </summary>
        public bool IntegralLimitSwitch
        {
            get { return _LinearAttributes.IntegralLimitSwitch; }
        }

        /// <summary>
        /// Getter method for the PM Linear Motor Rated Force property
        /// </summary>
        public float RatedForce
        {
            get { return _PMAttributes.RatedTorqueOrForce; }
        }

        /// <summary>
        /// Getter method for the PM Linear Motor Force Constant property
        /// </summary>
        public float ForceConstant
        {
            get { return TorqueOrForceConstant; }
        }

        /// <summary>
        /// Getter method for the PM Linear Motor Voltage Constant property
        /// </summary>
        public float VoltageConstant
        {
            get { return _PMAttributes.VoltageConstant; }
        }

        /// <summary>
        /// Getter method for the Linear Motor Center of Mass Offset
        /// </summary>
        public float CenterOfMassOffset
        {
            get { return _LinearAttributes.CenterOfMassOffset; }
        }


        /// <summary>
        /// Getter method for the Linear Motor Track Mover Length
        /// </summary>
        public float TrackMoverLength
        {
            get { return _LinearAttributes.TrackMoverLength; }
        }
    }
}
