using System.Data;
using System.IO;

namespace MotionDatabaseInterface
{
    /// <summary>
    /// Abstract class for motors that share characteristics with all derived classes.  Holds data returned from database.
    /// </summary>
    internal abstract class AMotor
    {
        /// <summary>
        /// constant string used for the database table name
        /// </summary>
        protected const string _MOTOR_TABLE_NAME = "Motor";

        /// <summary>
        /// index for the columns returned from the query to retrieve the motor data
        /// defined to increase readability and identifables of the columns when index value appears in code
        /// </summary>
        protected const int ID_INDEX = 0;
        protected const int MANUFACTURER_NAME_INDEX = 1;
        protected const int MOTOR_CATALOG_NUMBER_INDEX = 2;
        protected const int MOTOR_TYPE_INDEX = 3;
        protected const int CONTINUOUS_CURRENT_INDEX = 4;
        protected const int PEAK_CURRENT_INDEX = 5;
        protected const int FEEDBACK_TYPE_INDEX = 6;
        protected const int BRAKE_INDEX = 7;
        protected const int OVER_TEMP_INDEX = 8;
        protected const int DIRECTION_INDEX = 9;
        protected const int INERTIA_OR_MOVINGMASS_INDEX = 10;
        protected const int TORQUE_OR_FORCECONSTANT_INDEX = 11;
        protected const int RATED_TORQUE_OR_FORCE_INDEX = 12;
        protected const int SCALING_INDEX = 13;

        /// <summary>
        /// motor ID in the database
        /// </summary>
        protected uint _ID;

        /// <summary>
        /// name of the compnay that made the motor
        /// </summary>
        private string _ManufacturerName;

        /// <summary>
        /// catalog number given to the motor by the manufacturer
        /// </summary>
        private string _MotorCatalogNumber;

        /// <summary>
        /// type of the motor
        /// </summary>
        private MotorTypeEnum _MotorType;

        /// <summary>
        /// constant current at which the motor can persist
        /// </summary>
        private float _ContinuousCurrent;

        /// <summary>
        /// maximum current at which the motor can persist for a short time without saturating
        /// </summary>
        private float _PeakCurrent;

        /// <summary>
        /// feedback type of the motor
        /// </summary>
        private FeedbackTypeEnum _FeedbackType;

        /// <summary>
        /// determines of the motor has a brake
        /// </summary>
        private bool _Brake;

        /// <summary>
        /// determines if the motor has over temperature protection
        /// </summary>
        private bool _OverTemp;

        /// <summary>
        /// motor orientation
        /// </summary>
        private MotorDirectionEnum _Direction;

        /// <summary>
        /// either a rotary or linear inertia amount
        /// </summary>
        protected float _InertiaOrMovingMass;

        /// <summary>
        /// constant or slope that determines how much force the motor produces for a given current
        /// </summary>
        protected float _TorqueOrForceConstant;

        /// <summary>
        /// the maximum amount of force that the motor produces under constant operation.
        /// </summary>
        protected float _RatedTorqueOrForce;

        /// <summary>
        /// constructor for AMotor objectss
        /// </summary>
        /// <param name="catalogNumber"> the catalog number given to the motor by the manufacturer </param>
        /// <param name="feedbackTypeStrategy"> the feedback strategy to be held internally by the derived classes</param>
        /// <param name="scalingStrategy"> the scaling strategy to be held internally by the derived classes</param>
        protected AMotor( string catalogNumber, AFeedbackTypeStrategy feedbackTypeStrategy, AScalingStrategy scalingStrategy)
        {
            InputValidator.ValidateStringEmpty(catalogNumber);

            string data = string.Format("SELECT {0}.MotorID, {0}.Manufacturer,  {0}.MotorCatalogNumber, {0}.MotorType,\r\n                                                    {0}.ContinuousCurrent, {0}.PeakCurrent, {0}.FeedbackType, \r\n                                                    {0}.Brake, {0}.OverTemperature, {0}.Direction, {0}.Inertia, \r\n                                                    {0}.TorqueConstant, {0}.RatedTorque, {0}.Scaling\r\n                                            FROM {0}\r\n                                            WHERE ({0}.MotorCatalogNumber = \"{1}\")", _MOTOR_TABLE_NAME, EscapeSqlString(catalogNumber));

            bool isReadSuccess = Query.ExecuteReadTransaction(data, (IDataReader reader) =>
            {
                try
                {
                    _ID = System.Convert.ToUInt32(reader[ID_INDEX]);
                    _ManufacturerName = System.Convert.ToString(reader[MANUFACTURER_NAME_INDEX]);
                    _MotorCatalogNumber = System.Convert.ToString(reader[MOTOR_CATALOG_NUMBER_INDEX]);

                    string scalingStrategyName = System.Convert.ToString(reader[SCALING_INDEX]);

                    if (scalingStrategy.ScalingStrategyName == scalingStrategyName)
                    {
                        _MotorType = (MotorTypeEnum)System.Convert.ToUInt32(reader[MOTOR_TYPE_INDEX]);
                        _ContinuousCurrent = System.Convert.ToSingle(reader[CONTINUOUS_CURRENT_INDEX]);
                        _PeakCurrent = System.Convert.ToSingle(reader[PEAK_CURRENT_INDEX]);
                        _FeedbackType = (FeedbackTypeEnum)System.Convert.ToUInt32(reader[FEEDBACK_TYPE_INDEX]);
                        _Brake = System.Convert.ToBoolean(reader[BRAKE_INDEX]);
                        _OverTemp = System.Convert.ToBoolean(reader[OVER_TEMP_INDEX]);
                        _Direction = (MotorDirectionEnum)System.Convert.ToUInt32(reader[DIRECTION_INDEX]);
                        _InertiaOrMovingMass = System.Convert.ToSingle(reader[INERTIA_OR_MOVINGMASS_INDEX]);
                        _RatedTorqueOrForce = System.Convert.ToSingle(reader[RATED_TORQUE_OR_FORCE_INDEX]);
                        _TorqueOrForceConstant = System.Convert.ToSingle(reader[TORQUE_OR_FORCECONSTANT_INDEX]);

                        if (feedbackTypeStrategy.FeedbackTypeName != ((FeedbackTypeEnum)System.Convert.ToUInt32(reader[FEEDBACK_TYPE_INDEX])))
                        {
                            throw new InvalidDataException("Strategy FeedbackType doesn't match database FeedbackType");
                        }
                    }
                    else
                    {
                        throw new InvalidDataException("Strategy Scaling doesn't match database Scaling");
                    }
                }
                catch (InvalidDataException except)
                {
                    throw new ObjectCreationFailedException(string.Format("{0} constructor query results were different from what was expected", nameof(AMotor)), except);
                }
            }
            );

            if (!isReadSuccess)
            {
                throw new ObjectCreationFailedException(string.Format("error during {0} read transaction - AMotor constructor", _MOTOR_TABLE_NAME));
            }

        }

        /// <summary>
        /// constructor for AMotor derived classes that wish to initialize variables to a values
        /// </summary>
        /// <param name="catalogNumber"> catalogNumber used to initialize </param>
        protected AMotor(string catalogNumber)
        {
            InputValidator.ValidateStringEmpty(catalogNumber);
            _MotorCatalogNumber = catalogNumber;
        }

        /// <summary>
        /// escapes a value placed inside a double quoted sql string literal
        /// </summary>
        /// <param name="value"> the value to escape </param>
        /// <returns> the escaped value </returns>
        private static string EscapeSqlString(string value)
        {
            return value == null ? null : value.Replace("\"", "\"\"");
        }

        /// <summary>
        /// method used to construct the general motor data into the derived class's corresponding attributes object
        /// </summary>
        /// <param name="catalogNumber"> catalogNumber used to do an inner query table join</param>
        /// <param name="tableName"> the table name of the derived</param>
        protected void ConstructGeneralMotorData(string catalogNumber, string tableName)
        {
            string data = string.Format("SELECT {0}.MotorID, {0}.Manufacturer,  {0}.MotorCatalogNumber, {0}.MotorType,\r\n                                                    {0}.ContinuousCurrent, {0}.PeakCurrent, {0}.FeedbackType, \r\n                                                    {0}.Brake, {0}.OverTemperature, {0}.Direction, {0}.Inertia, \r\n                                                    {0}.TorqueConstant, {0}.RatedTorque, {0}.Scaling\r\n                                            FROM {0}\r\n                                            INNER JOIN {1} ON {1}.MotorID = {0}.MotorID\r\n                                            WHERE ({0}.MotorCatalogNumber = \"{2}\")", _MOTOR_TABLE_NAME, tableName, EscapeSqlString(catalogNumber));

            bool isReadSuccess = Query.ExecuteReadTransaction(data, (IDataReader reader) =>
            {
                try
                {
                    _ID = System.Convert.ToUInt32(reader[ID_INDEX]);
                    _ManufacturerName = System.Convert.ToString(reader[MANUFACTURER_NAME_INDEX]);
                    _MotorCatalogNumber = System.Convert.ToString(reader[MOTOR_CATALOG_NUMBER_INDEX]);
                    _MotorType = (MotorTypeEnum)System.Convert.ToUInt32(reader[MOTOR_TYPE_INDEX]);
                    _ContinuousCurrent = System.Convert.ToSingle(reader[CONTINUOUS_CURRENT_INDEX]);
                    _PeakCurrent = System.Convert.ToSingle(reader[PEAK_CURRENT_INDEX]);
                    _FeedbackType = (FeedbackTypeEnum)System.Convert.ToUInt32(reader[FEEDBACK_TYPE_INDEX]);
                    _Brake = System.Convert.ToBoolean(reader[BRAKE_INDEX]);
                    _OverTemp = System.Convert.ToBoolean(reader[OVER_TEMP_INDEX]);
                    _Direction = (MotorDirectionEnum)System.Convert.ToUInt32(reader[DIRECTION_INDEX]);
                }
                catch (InvalidDataException except)
                {
                    throw new ObjectCreationFailedException(string.Format("{0} constructor query results were different from what was expected", tableName), except);
                }
            }
            );

            if (!isReadSuccess)
            {
                throw new ObjectCreationFailedException(string.Format("error during {0} read transaction - AMotor constructor", _MOTOR_TABLE_NAME));
            }
        }

        /// <summary>
        /// getter method for the id property
        /// </summary>
        public uint ID
        {
            get { return _ID; }
        }

        /// <summary>
        /// getter method for the manufacturer of the motor property
        /// </summary>
        public string ManufacturerName
        {
            get { return _ManufacturerName; }
        }

        /// <summary>
        /// getter method for the catalog number providedf by the manufacturer
        /// </summary>
        public string MotorCatalogNumber
        {
            get { return _MotorCatalogNumber; }
        }

        /// <summary>
        /// getter method for the motor type property
        /// </summary>
        public MotorTypeEnum MotorType
        {
            get { return _MotorType; }
        }

        /// <summary>
        /// getter method for the continuous current limit property
        /// </summary>
        public float ContinuousCurrent
        {
            get { return _ContinuousCurrent; }
        }

        /// <summary>
        /// getter method for the peak current limit property
        /// </summary>
        public float PeakCurrent
        {
            get { return _PeakCurrent; }
        }

        /// <summary>
        /// getter method for the feedback type supported by the database for this motor
        /// </summary>
        public FeedbackTypeEnum FeedbackType
        {
            get { return _FeedbackType; }
        }

        /// <summary>
        /// getter method for the property if motor has a brake
        /// </summary>
        public bool Brake
        {
            get { return _Brake; }
        }

        /// <summary>
        /// getter method for the property if motor has an overtemperature switch
        /// </summary>
        public bool OverTemp
        {
            get { return _OverTemp; }
        }

        /// <summary>
        /// getter method for the motor direction property
        /// </summary>
        public MotorDirectionEnum Direction
        {
            get { return _Direction; }
        }

        /// <summary>
        /// getter method for the inertia or moving mass property - the standardized way to get inertia/moving mass
        /// </summary>
        public float InertiaOrMovingMass
        {
            get { return _InertiaOrMovingMass; }
        }

        /// <summary>
        /// getter method for the torque/force constant - the standardized way to get torque/force constant
        /// </summary>
        public float TorqueOrForceConstant
        {
            get { return _TorqueOrForceConstant; }
        }

        /// <summary>
        /// getter method for the rated torque/force - the standardized way to get torque/force
        /// </summary>
        public float RatedTorqueOrForce
        {
            get { return _RatedTorqueOrForce; }
        }
    }
}
