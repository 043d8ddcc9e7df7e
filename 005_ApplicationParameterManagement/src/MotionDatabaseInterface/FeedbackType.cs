/*
 * Builds a read-only description of one feedback type from the motion database: its numeric type,
 * catalog name, mode, rotary and Hall support, and cycle count. It also looks up interpolation
 * factors for a feedback type on a given drive. Each constructor first picks a CIP or Sercos
 * strategy, which supplies the lookup table and the FeedbackType column that joins to it. The
 * strategy then resolves the name or the ID, and a second query fills the remaining fields. The
 * motor constructor instead reads everything in one join that starts from the Motor row. Query and
 * conversion failures surface as ObjectCreationFailedException.
 */
using System;
using System.IO;

namespace MotionDatabaseInterface
{
    internal class FeedbackType : IFeedbackType
    {
        #region Constructor

        /// <summary>
        /// Resolves the numeric type from the catalog name through the strategy, then loads the
        /// other fields by name in InitMembers. A null or empty name throws ArgumentException
        /// before any query runs.
        /// </summary>
        public FeedbackType(string feedbackCatalogNumber, bool isCIP)
        {
            InputValidator.ValidateText(feedbackCatalogNumber);

            _CatalogNumber = feedbackCatalogNumber;

            // The strategy must exist before the lookup because it decides which table and ID
            // column the SQL uses.
            SetFeedbackStrategy(isCIP);

            // The strategy reports a missing or malformed row as InvalidDataException. It is
            // rewrapped here so that every constructor fails with the same
            // ObjectCreationFailedException.
            try
            {
                _MotorFeedbackType = _FeedbackTypeStrategy.GetFeedbackType(feedbackCatalogNumber);
            }
            catch (InvalidDataException invalidDataEx)
            {
                throw new ObjectCreationFailedException(string.Format("{0} constructor query results were different from what was expected", "FeedbackType"), invalidDataEx);
            }

            // InitMembers queries by _CatalogNumber, so it has to run after the name is stored
            // above.
            InitMembers();
        }

        /// <summary>
        /// Constructor that creates the object given an integer dealing with cip types.
        /// </summary>
        /// <param name="isExtended">
        /// A flag indicating weather cip should use the name or extendedname field 
        /// of the cipfeedbacktype table.  Sercos only uses a single type of 
        /// feedback table, so this doesn't matter.
        /// </param>
        public FeedbackType(ushort feedbackType, bool isCIP, bool isExtended = false)
        {
            // The ID is stored as given, without validation. An ID that is not in the lookup table
            // only shows up when the name lookup below finds no row.
            _MotorFeedbackType = feedbackType;

            SetFeedbackStrategy(isCIP);

            try
            {
                // With CIP mappings and isExtended set, the ExtendedName column becomes the
                // catalog number. For Sercos the extended lookup returns the plain Name, so the
                // flag changes nothing there.
                if (isExtended)
                {
                    _CatalogNumber = _FeedbackTypeStrategy.GetFeedbackTypeExtendedName(feedbackType);
                }
                else
                {
                    _CatalogNumber = _FeedbackTypeStrategy.GetFeedbackTypeName(feedbackType);
                }
            }
            catch (InvalidDataException invalidDataEx)
            {
                throw new ObjectCreationFailedException(string.Format("{0} constructor query results were different from what was expected", "FeedbackType"), invalidDataEx);
            }
            // InitMembers matches on whichever name was stored. The CIP query tries both Name and
            // ExtendedName, so either variant finds the row.
            InitMembers();
        }

        /// <summary>
        /// Creates the feedback type information from the motor catalog and useCIP mappings
        /// </summary>
        public FeedbackType(IMotor motor, bool isCIP, bool isExtended = false)
        {
            // Validation and strategy selection must come before InitMembersFromMotor, which
            // builds its join from the strategy's table and column names.
            InputValidator.ValidateReference(motor);
            SetFeedbackStrategy(isCIP);
            InitMembersFromMotor(motor, isExtended);
        } 
        #endregion

        #region Static Methods

        /// <summary>
        /// Gets the interpolation factor from the database
        /// </summary>
        public static uint GetInterpolationFactor(string feedbackCatalogNumber, Drive drive)
        {
            InputValidator.ValidateText(feedbackCatalogNumber);
            InputValidator.ValidateReference(drive);

            uint theValue = 0;  // Default Interp is 0.

            // A temporary FeedbackType is built to reuse its strategy and its resolved catalog
            // name. Building it already runs two queries and throws ObjectCreationFailedException
            // if the name is unknown.
            FeedbackType ftType = new FeedbackType(feedbackCatalogNumber, drive.UseCipMappings);
            // The drive's identity condition is a SQL fragment. It is pasted verbatim into the
            // WHERE clause below.
            ftType._DriveIdentityQueryString = drive.DriveIdentityQueryString;
            string fbID = ftType._FeedbackTypeStrategy.FeedbackTypeIDString;
            string fbTable = ftType._FeedbackTypeStrategy.TableString;
            // Single quotes are doubled before the name is spliced into the SQL literal, for
            // example AB'1 becomes AB''1.
            string catalogNumber = ftType._CatalogNumber.Replace("'", "''");
            // With CIP mappings the name may also match the ExtendedName column. For Sercos this
            // extra clause is an empty string.
            string fbTypeName = drive.UseCipMappings ? string.Format("OR {0}.ExtendedName = '{1}'", fbTable, catalogNumber) : "";
            // Joins Interpolation to FeedbackType on the feedback type and to Drive on the drive
            // type. It then filters by the lookup table's name and by the drive identity
            // condition.
            string executestring =
                                    string.Format(" SELECT Interpolation.{0}\r\n                                                FROM (((FeedbackType INNER JOIN\r\n                                                    Interpolation ON FeedbackType.ID = Interpolation.FeedbackTypeID) INNER JOIN\r\n                                                    {1} ON FeedbackType.{2} = {1}.ID) INNER JOIN\r\n                                                    Drive ON Interpolation.DriveTypeID = Drive.DriveTypeID)\r\n                                                WHERE (({1}.Name = '{3}' {4}) AND {5})",
                                    INTERP_FACTOR, fbTable, fbID, catalogNumber, fbTypeName, ftType._DriveIdentityQueryString);

            // The reader callback assigns theValue. Data, cast and format errors are rewrapped;
            // other exceptions pass through unchanged.
            bool gotResults = Query.ExecuteReadTransaction(executestring,
                reader =>
                    {
                        try
                        {
                            theValue = Convert.ToUInt32(reader[INTERP_FACTOR]);
                        }
                        catch (Exception inEx) when (inEx is InvalidDataException || inEx is InvalidCastException || inEx is FormatException)
                        {
                            throw new ObjectCreationFailedException(string.Format("{0} constructor query results were different from what was expected", "FeedbackType"), inEx);
                        }
                    });

            // When no interpolation row exists for this feedback and drive pair, the method throws
            // instead of returning the default 0.
            if (!gotResults)
                throw new ObjectCreationFailedException(string.Format("{0} constructor got empty results from database", "FeedbackType"));

            return theValue;
        }

        /// <summary>
        /// The same lookup keyed by the numeric feedback type. The temporary instance resolves the
        /// plain name, and the WHERE clause matches the lookup table's ID directly, so no quoting
        /// is needed.
        /// </summary>
        public static uint GetInterpolationFactor(ushort feedbackType, Drive drive)
        {
            InputValidator.ValidateReference(drive);

            uint theValue = 0;
            FeedbackType ftType = new FeedbackType(feedbackType, drive.UseCipMappings, false);
            ftType._DriveIdentityQueryString = drive.DriveIdentityQueryString;
            string fbID = ftType._FeedbackTypeStrategy.FeedbackTypeIDString;
            string fbTable = ftType._FeedbackTypeStrategy.TableString;
            string executestring =
                                    string.Format(" SELECT Interpolation.{0}\r\n                                                FROM (((FeedbackType INNER JOIN\r\n                                                    Interpolation ON FeedbackType.ID = Interpolation.FeedbackTypeID) INNER JOIN\r\n                                                    {1} ON FeedbackType.{2} = {1}.ID) INNER JOIN\r\n                                                    Drive ON Interpolation.DriveTypeID = Drive.DriveTypeID)\r\n                                                WHERE ({1}.ID = {3} AND {4})\r\n                                                ORDER BY FeedbackType.ID", INTERP_FACTOR, fbTable, fbID, ftType._MotorFeedbackType, ftType._DriveIdentityQueryString);

            bool gotResults = Query.ExecuteReadTransaction(executestring,
                reader =>
                    {
                        try
                        {
                            theValue = Convert.ToUInt32(reader[INTERP_FACTOR]);
                        }
                        catch (Exception inEx) when (inEx is InvalidDataException || inEx is InvalidCastException || inEx is FormatException)
                        {
                            throw new ObjectCreationFailedException(
                                string.Format("Query results were different from what was expected when executing {0}",
                                              "GetIntperloationFactor"), inEx);
                        }
                    });

            if (!gotResults)
                throw new ObjectCreationFailedException(string.Format("Got empty query results when executing {0}",
                                                        "GetIntperloationFactor"));

            return theValue;
        } 
        #endregion

        #region Query Functions
        /// <summary>
        /// Fills every field, including the numeric type and the catalog name, from one query. The
        /// query walks from Motor through FeedbackDevice and FeedbackType to the strategy table and
        /// matches on the motor catalog number. The cycle count is read from
        /// FeedbackDevice.SingleTurnResolution rather than FeedbackType.Cycles.
        /// </summary>
        private void InitMembersFromMotor(IMotor motor, bool extended = false)
        {
            string FeedbackID = _FeedbackTypeStrategy.FeedbackTypeIDString;
            string FeedbackTable = _FeedbackTypeStrategy.TableString;
            string FeedbackTypeName = CAT_NO;
            // Only the CIP strategy reads ExtendedName. For Sercos the extended flag is ignored
            // and Name is used.
            if (_FeedbackTypeStrategy.FeedbackTypeIDString.Equals("CipID") & extended)
            {
                FeedbackTypeName = CAT_NO_Ext;
            }

            // A null motor catalog number is treated as an empty string, and quotes are doubled.
            // So a null number only matches a motor stored with an empty catalog number, and
            // otherwise the query throws below as empty.
            string Executestring =
                                    string.Format(
                                        " SELECT {0}, FeedbackDevice.{1}, {4}.{2}, FeedbackType.{3}\r\n                                                FROM (((FeedbackDevice INNER JOIN\r\n                                                        Motor ON Motor.FeedbackDeviceID = FeedbackDevice.ID) INNER JOIN\r\n                                                        FeedbackType ON FeedbackDevice.FeedbackTypeID = FeedbackType.ID) INNER JOIN\r\n                                                        {4} ON {4}.ID = FeedbackType.{3})\r\n                                                WHERE (Motor.CatalogNumber = '{5}') ",
                                        _Sources, CYCLES_BY_MOTOR, FeedbackTypeName, FeedbackID,
                                        FeedbackTable, (motor.CatalogNumber ?? "").Replace("'", "''"));

            bool gotResults = Query.ExecuteReadTransaction(Executestring,
                reader =>
                    {
                        try
                        {
                            _Mode = Convert.ToUInt16(reader[MODE]);
                            _SupportsRotaryConfig = Convert.ToBoolean(reader[ROTARY_SUPPORT]);
                            _SupportsHallEffect = Convert.ToBoolean(reader[HALL_SUPPORT]);
                            _Cycles = Convert.ToUInt32(reader[CYCLES_BY_MOTOR]);
                            // The read key is the same Name or ExtendedName column chosen above,
                            // which keeps the SELECT list and the reader in step.
                            _CatalogNumber = Convert.ToString(reader[FeedbackTypeName]);
                            _MotorFeedbackType = Convert.ToUInt16(reader[FeedbackID]);
                        }
                        catch (Exception invalidDataEx) when (invalidDataEx is InvalidDataException || invalidDataEx is InvalidCastException || invalidDataEx is FormatException)
                        {
                            throw new ObjectCreationFailedException(string.Format("{0} constructor query results were different from what was expected", "FeedbackType"), invalidDataEx);
                        }
                    }); ;

            if (!gotResults)
                throw new ObjectCreationFailedException(string.Format("{0} constructor got empty results from database", "FeedbackType"));
        }

        /// <summary>
        /// Loads mode, rotary and Hall support and cycles for the stored catalog name. This query
        /// does not read _MotorFeedbackType, so the calling constructor must set it first.
        /// </summary>
        private void InitMembers()
        {
            string fbID = _FeedbackTypeStrategy.FeedbackTypeIDString;
            string fbTable = _FeedbackTypeStrategy.TableString;
            string Executestring = "";
            // A CIP name is matched against either Name or ExtendedName. A Sercos name is matched
            // on Name only.
            if (_FeedbackTypeStrategy is CipFeedbackTypeStrategy)
            {
                Executestring =
                                 " SELECT {0} FROM (FeedbackType INNER JOIN {1} ON FeedbackType.{2} = {1}.ID) WHERE ({1}.Name = '{3}' OR {1}.ExtendedName = '{3}') ";
            }
            else
            {
                Executestring =
                                 " SELECT {0} FROM (FeedbackType INNER JOIN {1} ON FeedbackType.{2} = {1}.ID) WHERE ({1}.Name = '{3}') ";
            }
            Executestring = string.Format(Executestring, _Sources, fbTable, fbID, _CatalogNumber.Replace("'", "''"));

            bool gotResults = Query.ExecuteReadTransaction(Executestring,
                reader =>
                    {
                        try
                        {
                            _Mode = Convert.ToUInt16(reader[MODE]);
                            _SupportsRotaryConfig = Convert.ToBoolean(reader[ROTARY_SUPPORT]);
                            _SupportsHallEffect = Convert.ToBoolean(reader[HALL_SUPPORT]);
                            _Cycles = Convert.ToUInt32(reader[CYCLES]);
                        }
                        catch (Exception invalidDataEx) when (invalidDataEx is InvalidDataException || invalidDataEx is InvalidCastException || invalidDataEx is FormatException)
                        {
                            throw new ObjectCreationFailedException(string.Format("{0} constructor query results were different from what was expected", "FeedbackType"), invalidDataEx);
                        }
                    }); ;

            if (!gotResults)
                throw new ObjectCreationFailedException(string.Format("{0} constructor got empty results from database", "FeedbackType"));
        }
        #endregion

        #region others
        /// <summary>
        /// Every constructor calls this first. The chosen strategy supplies the table and column
        /// names that every query in this class uses.
        /// </summary>
        private void SetFeedbackStrategy(bool useCipMappings)
        {
            if (useCipMappings)
                _FeedbackTypeStrategy = new CipFeedbackTypeStrategy();
            else
                _FeedbackTypeStrategy = new SercosFeedbackTypeStrategy();
        }
        #endregion



        #region IFeedbackType requirements

        /// <summary>
        /// This is the ID in the strategy's lookup table (the CipID or SercosID column), not
        /// FeedbackType.ID.
        /// </summary>
        public ushort MotorFeedbackType
        {
            get { return _MotorFeedbackType; }
        }

        public ushort Mode
        {
            get { return _Mode; }
        }

        public string CatalogNumber
        {
            get { return _CatalogNumber; }
        }

        public bool SupportsRotaryConfig
        {
            get { return _SupportsRotaryConfig; }
        }

        public bool SupportsHallEffect
        {
            get { return _SupportsHallEffect; }
        }

        /// <summary>
        /// Comes from FeedbackType.Cycles when built by name or ID, and from
        /// FeedbackDevice.SingleTurnResolution when built from a motor.
        /// </summary>
        public uint Cycles
        {
            get { return _Cycles; }
        }

        #endregion

        #region Member Variables
        /// <summary>
        /// These column names serve both as SELECT identifiers and as reader keys. Renaming one
        /// changes both the query and the read.
        /// </summary>
        private const string INTERP_FACTOR = "InterpolationFactor";
        private const string MODE = "Mode";
        private const string ROTARY_SUPPORT = "RotarySupport";
        private const string HALL_SUPPORT = "HallSupport";
        private const string CYCLES = "Cycles";
        private const string CYCLES_BY_MOTOR = "SingleTurnResolution";
        private const string CAT_NO = "Name";
        private const string CAT_NO_Ext = "ExtendedName";

        private ushort _MotorFeedbackType;
        private ushort _Mode;
        private bool _SupportsRotaryConfig;
        private bool _SupportsHallEffect;
        private uint _Cycles;

        /// <summary>
        /// Set in every constructor before any query runs. It decides between the CIP and Sercos
        /// tables.
        /// </summary>
        private AFeedbackTypeStrategy _FeedbackTypeStrategy;
        /// <summary>
        /// Only assigned on the temporary instances inside GetInterpolationFactor.
        /// </summary>
        private string _DriveIdentityQueryString;

        //Source strings are query schemas used for reading in from the server.
        private string _SourcesAndInterp = string.Format("FeedbackType.{0}, FeedbackType.{1}, FeedbackType.{2}, FeedbackType.{3}, Interpolation.{4} ",
                        MODE, ROTARY_SUPPORT, HALL_SUPPORT, CYCLES, INTERP_FACTOR);
        /// <summary>
        /// The SELECT list for InitMembers and InitMembersFromMotor. As a field initializer it is
        /// ready before any constructor body builds a query.
        /// </summary>
        private string _Sources = string.Format("FeedbackType.{0}, FeedbackType.{1}, FeedbackType.{2}, FeedbackType.{3}",
                        MODE, ROTARY_SUPPORT, HALL_SUPPORT, CYCLES);
        private string _CatalogNumber = "";
        #endregion
    }
}
