/*
 * Loads one motor's catalog data from the motor database and exposes it through read-only
 * properties, converting some values with a scaling strategy. The constructor first resolves the
 * motor type, then fills the common fields from three queries in a fixed order: the Motor row, the
 * feedback device joined through FeedbackDevice and FeedbackType, and the motor family name.
 * Derived classes are expected to call ConstructGeneralMotorData afterwards, because that query
 * keys on the _ID found by the first constructor query. Static helpers look up a motor's type by
 * catalog number or by compound ID, and GetCompatibleMotors lists paired section or mover catalog
 * numbers.
 */
namespace MotionDatabaseInterface
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.IO;


    /// <summary>
    /// An interface class representing a Motor of any kind. For the purposes of this application, a Motor and its equivalent gearmotor membership will be considered as a single entity.
    /// </summary>
    internal abstract class AMotor : IMotor4
    {
        /// <summary>The minimal value which doesn't identify as 0</summary>
        public static float Epsilon
        {
            // Convert.ToSingle turns the double 0.001 into the float 0.001f, which gives callers a
            // tolerance for float comparisons against zero.
            get { return Convert.ToSingle(0.001); }
        }


        #region WORKING_VARIABLES
        /// <summary>
        /// Each constant is used twice: as a column name inside the SELECT lists and as the key for
        /// reading that column back from the IDataReader, so renaming one changes both the query
        /// and the read.
        /// </summary>
        public const string ID = "ID";
        public const string MOTORID = "MotorID";
        public const string COMPOUND_MOTORID = "OldFormatMotorID";
        public const string RATED_VOLTAGE = "RatedVoltage";
        public const string RATED_VELOCITY = "RatedVelocity";
        public const string RATED_CURRENT = "RatedCurrent";
        public const string PEAK_CURRENT = "PeakCurrent";
        public const string OVERLOAD_LIMIT = "OverloadLimit";
        public const string MOTOR_UNITS = "MotorUnits";
        public const string MOTOR_POLARITY = "MotorPolarity";
        public const string RATED_POWER = "RatedPower";
        public const string INTEGRAL_THERMOSTAT = "IntegralThermostat";
        public const string CTHWA = "Cthwa";
        public const string RTHWA = "Rthwa";
        public const string MAX_VELOCITY = "MaxVelocity";
        public const string DAMP_COEFFICIENT = "DampCoefficient";
        public const string CATALOG_NUMBER = "CatalogNumber";
        public const string BLOB = "BlobData";
        /// <summary>
        /// Only one of these two feedback columns is queried for a given motor, chosen in the
        /// constructor from the type of the feedback type strategy.
        /// </summary>
        public const string FEEDBACK_TYPE_SERCOS = "SercosID";
        public const string FEEDBACK_TYPE_CIP = "CipID";
        public const string SINGLE_TURN_RES = "SingleTurnResolution";
        public const string MULTI_TURN_RES = "MultiTurnResolution";
        public const string LOAD_TYPE = "LoadTypeID";
        public const string FEEDBACK_LENGTH = "DeviceLength";
        public const string ACCELERATION = "Acceleration";
        public const string MOTOR_MAX_WINDING_TEMP = "MtrMaxWindingTemp";
        public const string SIL_RATING = "SILRating";
        public const string SAFETY_SINGLE_TURN_RES = "SafetySingleTurnResolution";

        /// <summary>
        /// A list of SQL query column names relevant to most motor requests.
        /// </summary>
        private string _CtorArgs = SQLHelper.CommaList(new string[] { ID, MOTORID, COMPOUND_MOTORID, RATED_VOLTAGE, RATED_CURRENT, PEAK_CURRENT, OVERLOAD_LIMIT, MOTOR_UNITS, MOTOR_POLARITY, RATED_POWER, INTEGRAL_THERMOSTAT, CTHWA, RTHWA, CATALOG_NUMBER, BLOB, LOAD_TYPE, MOTOR_MAX_WINDING_TEMP });

        /// <summary>
        /// A list of SQL query column names relevant to most motor requests.
        /// </summary>
        private string _GeneralArgs = SQLHelper.CommaList(new string[] { RATED_VELOCITY, MAX_VELOCITY, DAMP_COEFFICIENT, ACCELERATION });

        //Common motor data
        protected uint _ID = uint.MaxValue;
        /// <summary>
        /// These fields are assigned inside the query callbacks in the constructor and in
        /// ConstructGeneralMotorData; until then they hold their default values.
        /// </summary>
        private uint _MotorID;
        private uint _CompoundMotorID;
        private ushort _MotorFeedbackType;
        private float _Voltage;
        private float _RatedVelocity;
        private float _RatedCurrent;
        private float _PeakCurrent;

        /// <summary>
        /// Stored unscaled; FeedbackCycles applies the scaling factor when it is read.
        /// </summary>
        private uint _SingleTurnResolution;
        private uint _MultiTurnResolution;
        private float _ContTorqueLimit;
        private uint _Units;
        private bool _Polarity;
        private float _RatedPower;
        private float _OverloadLimit;
        private bool _ThermalSwitch;
        private float _ThermalCapacitanceWtoA;
        private float _ThermalResistanceWtoA;
        /// <summary>
        /// Maximum velocity of motor, in RPM
        /// </summary>
        private float _MaxVelocity;
        private float _DampCoefficient;
        private string _CatalogNumber;
        /// <summary>
        /// This 256-byte buffer is replaced by the array read from the BlobData column, so its
        /// length after construction is whatever the database returns.
        /// </summary>
        private byte[] _DataBlob = new byte[256];
        private ushort _MotorType;
        private byte _LoadType;
        private string _MotorFamily = "";
        private float _FeedbackDeviceLength;
        private float _Acceleration;
        private float _MotorMaxWindingTemp;
        private byte _SILRating;
        private uint _SafetySingleTurnResolution;

        /// <summary>
        /// ID of the subsidiary rotary motor in a bulk-section motor
        /// </summary>
        private const string SECTION_MOTOR_ID_FIELD = "SectionMotorID";
        /// <summary>
        /// ID of the subsidiary rotary motor in a bulk-mover motor
        /// </summary>
        private const string MOVER_MOTOR_ID_FIELD = "MoverMotorID";

        /// <summary>
        /// Both strategies are checked for null and stored before any query runs, because the
        /// feedback strategy picks the feedback column and the scaling strategy is used by several
        /// getters.
        /// </summary>
        protected AFeedbackTypeStrategy  _FeedbackTypeStrategy;
        protected AScalingStrategy _ScalingStrategy;
        /// <summary>
        /// This class never assigns these three values; they are read unscaled by the
        /// InertiaOrMovingMass and TorqueOrForceConstant getters, and the RatedTorqueOrForce field
        /// is not read here.
        /// </summary>
        protected float _InertiaOrMovingMass;
        protected float _TorqueOrForceConstant;
        protected float _RatedTorqueOrForce;
        #endregion
        #region INTERFACE

        #region CONSTRUCTORS
        /// <summary>
        /// Constructs a <c>Motor</c> object by passing it a motor catalog number.
        /// The constructor first determines the motor type for the catalog number, then queries the
        /// Motor, FeedbackDevice/FeedbackType and MotorFamily tables of the database and stores
        /// the returned values in the <c>Motor</c>'s members.
        /// </summary>
        /// <param name="CatalogNumber"> String which contains the motor catalog number </param>
        /// <param name="feedbackTypeStrategy"> Strategy which selects the feedback type identifier (CIP or SERCOS) to use for the chosen motor.</param>
        /// <param name="scalingStrategy"> A scaling strategy which will be used for unit conversions.</param>
        /// <exception cref="ObjectCreationFailedException">If the database fails to find the requested motor and feedback type combination, or if the data it returns cannot be properly understood by the constructor.</exception>
        public AMotor(String CatalogNumber, AFeedbackTypeStrategy feedbackTypeStrategy, AScalingStrategy scalingStrategy)
        {
            InputValidator.ValidateReference(feedbackTypeStrategy);
            InputValidator.ValidateReference(scalingStrategy);
            _FeedbackTypeStrategy = feedbackTypeStrategy;
            _ScalingStrategy = scalingStrategy;

            try
            {
                // GetMotorType runs its own read before the main queries, and its
                // InvalidOperationException, raised for bad or empty results, is rewrapped so that
                // callers of the constructor only see ObjectCreationFailedException from this
                // step.
                _MotorType = Convert.ToUInt16(GetMotorType(CatalogNumber));
            }
            catch (InvalidOperationException e)
            {
                throw new ObjectCreationFailedException("An Input argument was not valid.", e);
            }

            // Single quotes are doubled so that the catalog number can sit inside a quoted SQL
            // literal, so "AB'C" becomes "AB''C"; null becomes an empty string so that Replace can
            // run.
            string escapedCatalogNumber = (CatalogNumber ?? string.Empty).Replace("'", "''");

            // One Query instance is shared by all three connected reads and disposed when the
            // block ends, including when a read throws.
            using (Query query = new Query())
            {
                string sqlText = string.Format(@"SELECT {0}
                                                    FROM Motor
                                                    WHERE (Motor.CatalogNumber = '{1}')", _CtorArgs, escapedCatalogNumber);

                // The callback copies one Motor row into the fields; conversion failures become
                // ObjectCreationFailedException, and any other exception type passes through
                // unchanged.
                bool success = Query.ExecuteConnectedRead(query, sqlText, delegate(IDataReader reader)
                {
                    try
                    {
                        _ID = Convert.ToUInt32(reader[ID]);
                        _MotorID = Convert.ToUInt32(reader[MOTORID]);
                        _CompoundMotorID = Convert.ToUInt32(reader[COMPOUND_MOTORID]);
                        _Voltage = Convert.ToSingle(reader[RATED_VOLTAGE]);
                        _RatedCurrent = Convert.ToSingle(reader[RATED_CURRENT]);
                        _PeakCurrent = Convert.ToSingle(reader[PEAK_CURRENT]);
                        _ContTorqueLimit = Convert.ToSingle(reader[OVERLOAD_LIMIT]);
                        _OverloadLimit = Convert.ToSingle(reader[OVERLOAD_LIMIT]);
                        _Units = Convert.ToUInt32(reader[MOTOR_UNITS]);
                        _Polarity = Convert.ToBoolean(reader[MOTOR_POLARITY]);
                        _RatedPower = Convert.ToSingle(reader[RATED_POWER]);
                        _ThermalSwitch = Convert.ToBoolean(reader[INTEGRAL_THERMOSTAT]);
                        _ThermalCapacitanceWtoA = Convert.ToSingle(reader[CTHWA]);
                        _ThermalResistanceWtoA = Convert.ToSingle(reader[RTHWA]);
                        _CatalogNumber = Convert.ToString(reader[CATALOG_NUMBER]);
                        // This is a direct cast, not a conversion, so a DBNull or non-binary value
                        // raises InvalidCastException, which the filter below catches.
                        _DataBlob = (Byte[])reader[BLOB];
                        _LoadType = Convert.ToByte(reader[LOAD_TYPE]);
                        _MotorMaxWindingTemp = Convert.ToSingle(reader[MOTOR_MAX_WINDING_TEMP]);
                    }
                    catch (Exception e) when (e is InvalidDataException || e is InvalidCastException || e is FormatException)
                    {
                        throw new ObjectCreationFailedException(string.Format("{0} constructor query results were different from what was expected", "AMotor"), e);
                    }
                });

                // A false result is reported as an empty database result, so a catalog number with
                // no Motor row stops construction here.
                if (false == success)
                {
                    throw new ObjectCreationFailedException(String.Format("{0} constructor got empty results from database", "AMotor"));
                }

                // A CipFeedbackTypeStrategy selects the CipID column; any other strategy type
                // falls back to SercosID.
                string feedbackType = (feedbackTypeStrategy is CipFeedbackTypeStrategy) ? FEEDBACK_TYPE_CIP : FEEDBACK_TYPE_SERCOS;
                sqlText = string.Format(@"SELECT FeedbackType.{0}, FeedbackDevice.{1}, FeedbackDevice.{2}, FeedbackDevice.{3}, FeedbackDevice.{4}, FeedbackDevice.{5}
                                            FROM ((Motor INNER JOIN
                                                FeedbackDevice ON Motor.FeedbackDeviceID = FeedbackDevice.ID) INNER JOIN
                                                FeedbackType ON FeedbackDevice.FeedbackTypeID = FeedbackType.ID)
                                            WHERE (Motor.CatalogNumber = '{6}')",
                                            feedbackType, MULTI_TURN_RES, FEEDBACK_LENGTH, SINGLE_TURN_RES, SIL_RATING, SAFETY_SINGLE_TURN_RES, escapedCatalogNumber);
                // This read needs the motor to have a FeedbackDevice row and a FeedbackType row;
                // if either inner join finds no match, no rows come back and construction fails
                // below.
                success = Query.ExecuteConnectedRead(query, sqlText, delegate(IDataReader reader)
                {
                    try
                    {
                        _MotorFeedbackType = Convert.ToUInt16(reader[feedbackType]);
                        _SingleTurnResolution = Convert.ToUInt32(reader[SINGLE_TURN_RES]);
                        _MultiTurnResolution = Convert.ToUInt32(reader[MULTI_TURN_RES]);
                        _FeedbackDeviceLength = Convert.ToSingle(reader[FEEDBACK_LENGTH]);
                        _SILRating = Convert.ToByte(reader[SIL_RATING]);
                        _SafetySingleTurnResolution = Convert.ToUInt32(reader[SAFETY_SINGLE_TURN_RES]);
                    }
                    catch (Exception e) when (e is InvalidDataException || e is InvalidCastException || e is FormatException)
                    {
                        throw new ObjectCreationFailedException(string.Format("{0} constructor query results were different from what was expected", "AMotor"), e);
                    }
                });

                if (false == success)
                {
                    throw new ObjectCreationFailedException(String.Format("{0} constructor got empty results from database", "AMotor"));
                }

                // The family name is read by ordinal, since it is the only column selected; a
                // motor with no MotorToMotorFamily link returns no rows and construction fails.
                sqlText = string.Format(@"SELECT MotorFamily.Name
                                                    FROM ((Motor INNER JOIN
                                                        MotorToMotorFamily ON Motor.ID = MotorToMotorFamily.MotorID) INNER JOIN
                                                        MotorFamily ON MotorToMotorFamily.MotorFamilyID = MotorFamily.ID)
                                                    WHERE (Motor.CatalogNumber = '{0}')", escapedCatalogNumber);
                success = Query.ExecuteConnectedRead(query, sqlText, delegate(IDataReader reader)
                {
                    try
                    {
                        _MotorFamily = reader[0].ToString();
                    }
                    catch (Exception e) when (e is InvalidDataException || e is InvalidCastException || e is FormatException)
                    {
                        throw new ObjectCreationFailedException(string.Format("{0} constructor query results were different from what was expected", "AMotor"), e);
                    }
                });

                if (false == success)
                {
                    throw new ObjectCreationFailedException(String.Format("{0} constructor got empty results from database", "AMotor"));
                }
            }
        }

        /// <summary>
        /// Populates the motor members related to the base <c>Motor</c> object (i.e. applicable to both linear and rotary motors).
        /// </summary>
        /// <param name="CatalogNumber"> The motor catalog number </param>
        /// <param name="MotorTableString"> Name of the table holding the general data of this kind of motor. </param>
        /// <exception cref="ObjectCreationFailedException">Thrown if the database fails to find the requested motor data</exception>
        protected void ConstructGeneralMotorData(String CatalogNumber, String MotorTableString)
        {
            // This must run after the base constructor, because the WHERE clause uses _ID, which
            // still holds uint.MaxValue until the first constructor query sets it.
            using (Query query = new Query())
            {
                // MotorTableString is inserted into the SQL as a table name without quoting, and
                // _ID is a uint, so it needs no quotes or escaping.
                string sqlText = string.Format(@"SELECT {0}
                                                    FROM {1}
                                                    WHERE (MotorID = {2})", _GeneralArgs, MotorTableString, _ID);

                bool success = Query.ExecuteReadTransaction(sqlText, delegate(IDataReader reader)
                {
                    try
                    {
                        _RatedVelocity = Convert.ToSingle(reader[RATED_VELOCITY]);
                        _MaxVelocity = Convert.ToSingle(reader[MAX_VELOCITY]);
                        _DampCoefficient = Convert.ToSingle(reader[DAMP_COEFFICIENT]);
                        _Acceleration = Convert.ToSingle(reader[ACCELERATION]);
                    }
                    catch (Exception e) when (e is InvalidDataException || e is InvalidCastException || e is FormatException)
                    {
                        throw new ObjectCreationFailedException(string.Format("{0} constructor query results were different from what was expected", MotorTableString), e);
                    }
                });

                if (false == success)
                {
                    throw new ObjectCreationFailedException(String.Format("{0} constructor got empty results from database", MotorTableString));
                }
            }
        }
        #endregion////CONSTRUCTORS

        public uint MotorID { get { return _MotorID; } }

        public uint CompoundMotorID { get { return _CompoundMotorID; } }

        public ushort MotorFeedbackType { get { return _MotorFeedbackType; } }

        public float Voltage { get { return _Voltage; } }

        /// <summary>
        /// The stored velocity is divided by the scaling factor; with a stored 3000 and a factor of
        /// 2 the getter returns 1500.
        /// </summary>
        public float RatedVelocity { get { return this._RatedVelocity / _ScalingStrategy.ScalingFactor; } }

        public float RatedCurrent { get { return this._RatedCurrent; } }

        public float PeakCurrent { get { return this._PeakCurrent; } }

        /// <summary>
        /// The inertia or mass is multiplied by the square of the scaling factor; with a stored 0.5
        /// and a factor of 2 the result is 0.5 * 2 * 2 = 2.
        /// </summary>
        public float InertiaOrMovingMass { get { return this._InertiaOrMovingMass * _ScalingStrategy.ScalingFactor * _ScalingStrategy.ScalingFactor; } }

        public float TorqueOrForceConstant { get { return this._TorqueOrForceConstant * _ScalingStrategy.ScalingFactor; } }

        public uint Turns { get { return this._MultiTurnResolution; } }

        /// <summary>
        /// The single-turn resolution times the factor is a float, and Convert.ToUInt32 rounds it
        /// to the nearest integer, with halves going to the even value: 1024 * 2 gives 2048, while
        /// 1025 * 0.5 = 512.5 gives 512.
        /// </summary>
        public uint FeedbackCycles { get { return Convert.ToUInt32(_SingleTurnResolution * _ScalingStrategy.ScalingFactor); } }

        public float Acceleration 
        { 
            // Only a RotaryTransmission load has its acceleration divided by the scaling factor;
            // every other load type returns the stored value as is.
            get 
            {
                // change from tangential rpm/sec to angular rpm/sec if necessary
                if (_LoadType == Convert.ToByte(LoadTypeEnum.RotaryTransmission))
                    return this._Acceleration / _ScalingStrategy.ScalingFactor;
                
                return _Acceleration;
            } 
        }

        public float ContTorqueLimit { get { return _ContTorqueLimit; } }

        public uint Units { get { return this._Units; } }

        public bool Polarity { get { return this._Polarity; } }

        public float RatedPower { get { return this._RatedPower; } }

        public float OverloadLimit { get { return this._OverloadLimit; } }

        public bool ThermalSwitch { get { return this._ThermalSwitch; } }

        public float ThermalCapacitanceWtoA { get { return this._ThermalCapacitanceWtoA; } }

        public float ThermalResistanceWtoA { get { return this._ThermalResistanceWtoA; } }

        public float MaxVelocity { get { return this._MaxVelocity; } }

        public float DampCoefficient { get { return this._DampCoefficient; } }

        public float MotorMaxWindingTemp { get { return this._MotorMaxWindingTemp; } }

        public string CatalogNumber { get { return this._CatalogNumber; } }

        public Byte[] DataBlob { get { return this._DataBlob; } }

        public ushort MotorType { get { return this._MotorType; } }

        public byte LoadType { get { return this._LoadType; } }

        public byte ActuatorType
        {
            get
            {
                // Only a LinearActuator load maps to a Screw actuator; each other load type
                // reports None.
                if (_LoadType == Convert.ToByte(LoadTypeEnum.LinearActuator))
                    return Convert.ToByte(ActuatorTypeEnum.Screw);
                else
                    return Convert.ToByte(ActuatorTypeEnum.None);
            }
        }

        public float FeedbackDeviceLength { get { return _FeedbackDeviceLength; } }

        public byte SILRating { get { return _SILRating; } }

        public uint SafetyFeedbackCycles { get { return _SafetySingleTurnResolution; } }


        protected bool IsRotaryMotor()
        {
            // The stored ushort is cast to MotorTypeEnum, and only the three rotary kinds listed
            // below count as rotary.
            MotorTypeEnum motorType = (MotorTypeEnum)(_MotorType);

            return (  ( motorType == MotorTypeEnum.INDUCTION_ROTARY )
                   || ( motorType == MotorTypeEnum.PM_ROTARY )
                   || ( motorType == MotorTypeEnum.INTERIOR_PM_ROTARY ));
        }

        /// <summary>
        /// Values are compared with _LoadType after Convert.ToByte, so they must stay within byte
        /// range and match the LoadTypeID values stored in the database.
        /// </summary>
        public enum LoadTypeEnum
        {
            DirectRatory = 0,
            DirectLinear = 1,
            RotaryTransmission = 2,
            LinearActuator = 3
        }

        public enum ActuatorTypeEnum
        {
            None = 0,
            Screw = 1,
            BeltAndPulley = 2,
            ChainAndSprocket = 3,
            RackAndPinion = 4
        }

        #endregion///INTERFACE



        /// <summary>
        /// The catalog number is validated, escaped the same way as in the constructor, and used to
        /// read MotorTypeID; bad data or no matching row raises InvalidOperationException.
        /// </summary>
        public static MotorTypeEnum GetMotorType(string motorCatalogNumber)
        {
            InputValidator.ValidateText(motorCatalogNumber);

            MotorTypeEnum motorType = MotorTypeEnum.UNDEFINED;

            string sqlText = string.Format(@"SELECT MotorTypeID
                                                FROM Motor
                                                WHERE (CatalogNumber = '{0}')", (motorCatalogNumber ?? string.Empty).Replace("'", "''"));

            // The callback writes into the captured local motorType, so the value returned is the
            // one set by the callback, or UNDEFINED if the callback never ran.
            bool success = Query.ExecuteReadTransaction(sqlText, delegate(IDataReader reader)
            {
                try
                {
                    motorType = (MotorTypeEnum)Convert.ToUInt16(reader[0]);
                }
                catch (Exception e) when (e is InvalidDataException || e is InvalidCastException || e is FormatException)
                {
                    throw new InvalidOperationException(String.Format("Query results were different from what was expected when executing {0}", "GetMotorType"), e);
                }
            });

            if (false == success)
            {
                throw new InvalidOperationException(String.Format("Got empty query results when executing {0}", "GetMotorType"));
            }
            return motorType;
        }


        /// <summary>
        /// Looks up the motor by its OldFormatMotorID column, the same column read into
        /// CompoundMotorID, and returns both the type and the catalog number through out
        /// parameters.
        /// </summary>
        public static void GetMotorTypeAndCatalogNumber(uint motorID, out MotorTypeEnum motorType, out string motorCatalogNumber)
        {
            // C# does not allow out parameters to be used inside anonymous methods, so the
            // callback fills these locals and they are copied to the out parameters after the
            // read.
            MotorTypeEnum tempMotorType = MotorTypeEnum.UNDEFINED;
            string tempCatalogNumber = null;

            string sqlText = string.Format(@"SELECT MotorTypeID, CatalogNumber
                                                FROM Motor
                                                WHERE (OldFormatMotorID = {0})", motorID);

            bool success = Query.ExecuteReadTransaction(sqlText, delegate(IDataReader reader)
            {
                try
                {
                    tempMotorType = (MotorTypeEnum)Convert.ToInt16(reader[0]);
                    tempCatalogNumber = Convert.ToString(reader[1]);
                }
                catch (Exception e) when (e is InvalidDataException || e is InvalidCastException || e is FormatException)
                {
                    throw new InvalidOperationException(String.Format("Query results were different from what was expected when executing {0}", "GetMotorTypeAndCatalogNumber"), e);
                }
            });

            if (false == success)
            {
                throw new InvalidOperationException(String.Format("Got empty query results when executing {0}", "GetMotorTypeAndCatalogNumber"));
            }

            // The copy happens only after a successful read, since an empty result throws above
            // and leaves both out parameters unassigned.
            motorType = tempMotorType;
            motorCatalogNumber = tempCatalogNumber;
        }

        /// <summary>
        /// This function will return an empty array for motor types for which all the movers/sections are valid
        /// </summary>
        public void GetCompatibleMotors(out string[] pMotorCatalogNumberList)
        {
            // The empty array is the default result, and any motor type other than the two checked
            // below returns it unchanged.
            pMotorCatalogNumberList = new string[0];

            // Only motor type values 128 and 129 search for paired motors.
            if ( _MotorType ==                128 || _MotorType == 129 )// MOTOR_PM_BULK_SECTION or MOTOR_PM_BULK_MOVER - base 10 int
            {
                List<string> motorCatalogNumberList = new List<string>();
                string sqlField = "";
                string searchField = "";

                // A section motor filters on SectionMotorID and joins Motor through MoverMotorID,
                // so it gets its movers back; a mover does the reverse and gets its sections.
                switch ((MotorTypeEnum)_MotorType)
                {
                    case MotorTypeEnum.PM_LINEAR_SECTION:
                        searchField = MOVER_MOTOR_ID_FIELD;
                        sqlField = SECTION_MOTOR_ID_FIELD;
                        break;
                    case MotorTypeEnum.PM_LINEAR_MOVER:
                        searchField = SECTION_MOTOR_ID_FIELD;
                        sqlField = MOVER_MOTOR_ID_FIELD;
                        break;
                    default:
                        break;
                }

                // DISTINCT removes duplicate catalog numbers when one motor appears in several
                // pairing rows, and _ID filters the rows to this motor.
                string sqlText = string.Format(@"SELECT DISTINCT Motor.CatalogNumber
                                                        FROM (Motor INNER JOIN SectionMotorToMoverMotor ON Motor.ID = SectionMotorToMoverMotor.{0})
                                                        WHERE SectionMotorToMoverMotor.{1} = {2}", searchField, sqlField, _ID);

                Query.ExecuteReadTransaction(sqlText, delegate(IDataReader reader)
                {
                    // The loop reads the current row before calling Read, so it relies on the
                    // reader already being positioned on the first row when the callback starts.
                    do
                    {
                        motorCatalogNumberList.Add(Convert.ToString(reader[0]));
                    }
                    while (reader.Read());
                });

                //return an empty array or an array containing Strings
                pMotorCatalogNumberList = motorCatalogNumberList.ToArray();
            }
        }
    }
}
