/*
 * Represents one drive row from the motion database and answers compatibility questions about it
 * by building SQL text and running it through Query.ExecuteReadTransaction. Each constructor
 * formats a SELECT over the Drive table using the column list in _CtorArgs. InitMembers or
 * InitMembersWithMultiRecordHandling then copies the chosen row into private fields, records
 * whether CIP mappings apply and picks a feedback-type strategy. After that, the public query
 * methods use those fields through _DriveIdentityQueryString to restrict their joins to this
 * drive. Most of them also filter link tables by the firmware revision captured at construction.
 * Results come back as arrays of first-column values collected by reader callbacks.
 */
namespace MotionDatabaseInterface
{
    using System;
    using System.Data;
    using System.IO;

    using System.Collections.Generic;

    /// <summary>
    /// Fields are assigned only inside the constructors and the two init methods they call, so
    /// every property below reads values that stay fixed for the life of the object.
    /// </summary>
    internal class Drive : IDrive, IDrive2, IDrive3, IDrive4, IDrive5, IDrive6, IDrive7
    {
        #region Query member names

        /// <summary>
        /// Column names used twice: they build the SELECT list in _CtorArgs, and they index the
        /// reader when a row is copied into fields. Renaming one changes both the query and the
        /// lookup together.
        /// </summary>
        const string PRODUCT_CODE = "ProductCode";
        const string BASE_TIME_CONST = "BaseTimeConstant";
        const string HIGH_PWM_FREQUENCY = "HighPWMFrequency";
        const string CATALOG_NUMBER = "CatalogNo";
        const string PEAK_CURRENT = "PeakCurrent";
        const string RATED_CURRENT = "RatedCurrent";
        const string RATED_VOLTAGE = "RatedVoltage";
        const string CURRENT_LOOP_BW = "CurrentLoopBandwidth";
        const string DRIVE_ID = "DriveId";
        const string MAX_OUTPUT_FREQUENCY = "MaxOutputFrequency";
        const string DUTY_SELECT_ENUM = "DutyCycle";
        const string BUS_VOLTAGE_SELECT_ENUM = "Voltage";
        const string CONV_AC_INPUT_PHASING_ENUM = "ConverterACInputPhasing";
        const string CONV_AC_INPUT_VOLTAGE = "ConverterACInputVoltage";
        const string PWM_FREQUENCY = "PWMFrequency";
        const string PRODUCT_TYPE = "ProductType";
        const string BUS_OVERVOLTAGE_OPER_LIMIT = "BusOvervoltageOperationalLimit";
        const string RATED_POWER = "RatedPower";

        #endregion Query member names

        /// <summary>
        /// Converter AC input voltage that InitMembersWithMultiRecordHandling prefers when a query
        /// returns more than one Drive row.
        /// </summary>
        const int VOLTAGE_460 = 460;

        /// <summary>
        /// Copied from the useCipMappings argument of the init methods. It is true only for the two
        /// constructors that filter by drive ID, duty and voltage, and it switches
        /// _DriveIdentityQueryString between its catalog-only and full forms.
        /// </summary>
        bool _UseCipMappings;

        private ushort _ProductCode;
        private float _DMTimeConstantBase;
        /// <summary>
        /// Loaded as a bool from the HighPWMFrequency column; the numeric PWMFrequency column goes
        /// to _PWMFrequencyValue instead.
        /// </summary>
        private bool _PWMFrequency;
        private string _CatalogNumber;
        private float _PeakCurrent;
        private float _RatedCurrent;
        private float _RatedVoltage;
        private float _CurrentLoopBandwidth;
        private UInt32 _DriveID;
        private float _MaxOutputFrequency;
        /// <summary>
        /// Raw selector bytes from the DutyCycle and Voltage columns; the DutySelect and
        /// BusVoltageSelect properties turn them into booleans.
        /// </summary>
        private byte _DutySelectEnum;
        private byte _BusVoltageSelectEnum;
        /// <summary>
        /// The three Supports flags come from constructor arguments, not from the database row.
        /// They decide which optional terms the constructor query and the drive identity filter
        /// add.
        /// </summary>
        private bool _SupportsConvACInputPhasing;
        private byte _ConvACInputPhasingEnum;
        private bool _SupportsConvACInputVoltage;
        private ushort _ConvACInputVoltage;
        private bool _SupportsPWMFrequency;
        private ushort _PWMFrequencyValue;
        private UInt16 _ProductType;
        private float _BusOvervoltageOperationalLimit;
        private float _RatedPower;

        /// <summary>
        /// Firmware revision passed to the constructors. The motor, motor family, motor voltage and
        /// feedback queries compare link-table revisions against these with &lt;=. The product-code
        /// constructor never sets them, so they keep the byte default of zero.
        /// </summary>
        private Byte _FirmwareMajorRev;
        private Byte _FirmwareMinorRev;
        /// <summary>
        /// Chosen in the init methods: the CIP strategy when CIP mappings are on, Sercos otherwise.
        /// It supplies the table and ID column names read by FeedbackTable and FeedbackTypeID.
        /// </summary>
        private AFeedbackTypeStrategy _FeedbackTypeStrategy;

        public float RatedPower { get { return _RatedPower; } }

        /// <summary>
        /// Lists catalog numbers of motors that work with this drive, narrowed by family, rated
        /// voltage, feedback types with minimum SIL ratings, and motor types. An empty family name
        /// or a voltage of 0 turns its term into an empty string before the four pieces go to
        /// SQLHelper.ANDList.
        /// </summary>
        public void GetCompatibleMotorsBySupportedTypesEx(string theMotorFamilyName,
            float theMotorVoltage,
            ushort[] pSupportedFeedbackTypes,
            ushort[] pMinimumSupportedFeedbackSIL,
            ushort[] pSupportedMotorTypes,
            out string[] pMotorCatalogNumberList)
        {
            // A fresh CIP strategy, separate from _FeedbackTypeStrategy, supplies the feedback
            // column names here whatever _UseCipMappings holds.
            var strategy = new CipFeedbackTypeStrategy();

            // Motor sub-query(s)
            string motorFamilyQuery = theMotorFamilyName.Length == 0 ?
                "" :
                " (MotorFamily.Name = '" + EscapeText(theMotorFamilyName) + "') ";
            // Voltage is matched through SQLHelper.EmitBetween on Motor.RatedVoltage rather than
            // by an equality test.
            string motorVoltageQuery = theMotorVoltage == 0 ?
                "" :
                SQLHelper.EmitBetween("Motor.RatedVoltage", theMotorVoltage);
            // The feedback type array and the minimum SIL array are passed together, so the helper
            // can pair each type with a rating.
            string motorFeedbackQuery = SQLHelper.ORListOfFeedbackTypesANDSILRating(
                pSupportedFeedbackTypes, pMinimumSupportedFeedbackSIL, strategy);
            string motorTypesQuery = SQLHelper.ORListOfMotorTypes(pSupportedMotorTypes);

            // combine motor query options into a single portion of the WHERE string
            string motorOptionsString = SQLHelper.ANDList(
            new string[]{
                motorFamilyQuery,
                motorVoltageQuery,
                motorFeedbackQuery,
                motorTypesQuery});
            // The six joins reach MotorFamily and FeedbackType so the combined options can test
            // their columns. DISTINCT removes repeats when one motor joins through several link
            // rows. {2} narrows Drive to this instance and {3} holds the combined motor options.
            string strMotors = string.Format(
                                        "SELECT DISTINCT Motor.CatalogNumber\r\n" +
                                            "FROM ((((((Motor INNER JOIN\r\n" +
                                                "MotorToDriveType ON Motor.ID = MotorToDriveType.MotorID) INNER JOIN\r\n" +
                                                "Drive ON Drive.DriveTypeID = MotorToDriveType.DriveTypeID) INNER JOIN\r\n" +
                                                "MotorToMotorFamily ON MotorToMotorFamily.MotorID = Motor.ID) INNER JOIN\r\n" +
                                                "MotorFamily ON MotorFamily.ID = MotorToMotorFamily.MotorFamilyID) INNER JOIN\r\n" +
                                                "FeedbackDevice ON FeedbackDevice.ID = Motor.FeedbackDeviceID) INNER JOIN\r\n" +
                                                "FeedbackType ON FeedbackType.ID = FeedbackDevice.FeedbackTypeID)\r\n" +
                                            "WHERE MotorToDriveType.FirmwareMajorRev <= {0}\r\n" +
                                            "AND MotorToDriveType.FirmwareMinorRev <= {1}\r\n" +
                                            "AND {2} AND {3} ",
                                            _FirmwareMajorRev, _FirmwareMinorRev, _DriveIdentityQueryString, motorOptionsString);
            List<string> motors = new List<string>();
            // The callback reads the current row before calling Read, so it treats the reader as
            // already positioned on a first row when it is invoked.
            Query.ExecuteReadTransaction(strMotors,
                                        delegate(IDataReader reader)
                                        {
                                            do
                                            {
                                                // Only the first column, Motor.CatalogNumber, is
                                                // read from each row.
                                                motors.Add(Convert.ToString(reader[0]));
                                            }
                                            while (reader.Read());
                                        });
            // If the callback never runs, the caller receives an empty array.
            pMotorCatalogNumberList = motors.ToArray();
        }

        public bool UseCipMappings { get { return _UseCipMappings; } }

        /// <summary>
        /// Table name taken from the strategy; GetCompatibleFeedbackTypes selects its Name column
        /// and joins it to FeedbackType.
        /// </summary>
        string FeedbackTable
        {
            get
            {
                return _FeedbackTypeStrategy.TableString;
            }
        }
        /// <summary>
        /// Name of the FeedbackType column that holds the type ID, which depends on the strategy.
        /// It is used by the single-type motor query and the port feedback query.
        /// </summary>
        string FeedbackTypeID
        {
            get
            {
                return _FeedbackTypeStrategy.FeedbackTypeIDString;
            }
        }

        /// <summary>
        /// WHERE fragment that ties a join to this drive's Drive row. Example: catalog ABC, drive
        /// ID 5, duty 1, voltage 0 and no optional terms give (Drive.CatalogNo = 'ABC') AND
        /// (Drive.DriveId = 5) AND (Drive.DutyCycle = 1) AND (Drive.Voltage = 0) followed by
        /// blanks.
        /// </summary>
        string _DriveIdentityQueryString
        {
            get
            {
                if (_UseCipMappings)
                {
                    // Phasing is added only when the Supports flag was set at construction, and it
                    // uses the value loaded from the row.
                    string sqlString = _SupportsConvACInputPhasing ?
                        " AND (ConverterACInputPhasing = " + Convert.ToString(_ConvACInputPhasingEnum) + ")" : "";

                    // This term depends only on the stored converter voltage being above zero;
                    // _SupportsConvACInputVoltage is not read here. A stored 460 adds AND
                    // (ConverterACInputVoltage = 460).
                    string convAcInputVoltageSqlString = _ConvACInputVoltage > 0 ?
                        " AND (ConverterACInputVoltage = " + Convert.ToString(_ConvACInputVoltage) + ")" : "";

                    // The PWM term follows its Supports flag and uses the numeric
                    // _PWMFrequencyValue, not the HighPWMFrequency bool.
                    string pwmFreqSqlString = _SupportsPWMFrequency ?
                        " AND (PWMFrequency = " + Convert.ToString(_PWMFrequencyValue) + ")" : "";
                    // Each optional term starts with AND, so an omitted one only leaves blanks in
                    // {4} to {6}.
                    return string.Format(" (Drive.CatalogNo = '{0}') AND\r\n" +
                                                            "(Drive.DriveId = {1}) AND\r\n" +
                                                            "(Drive.DutyCycle = {2}) AND\r\n" +
                                                            "(Drive.Voltage = {3}) {4} {5} {6}",
                                                            EscapeText(_CatalogNumber), _DriveID, _DutySelectEnum, _BusVoltageSelectEnum,
                                                            sqlString, convAcInputVoltageSqlString, pwmFreqSqlString);
                }
                // Outside CIP mode the filter is the catalog number alone, with quotes doubled by
                // EscapeText.
                return string.Format(" (Drive.CatalogNo = '{0}') ", EscapeText(_CatalogNumber));
            }
        }

        /// <summary>
        /// Instance field initializers run before any constructor body, so this SELECT list is
        /// ready when the constructors format their queries. It names every column that the init
        /// methods read back.
        /// </summary>
        string _CtorArgs = SQLHelper.CommaList(new string[]{PRODUCT_CODE, BASE_TIME_CONST, HIGH_PWM_FREQUENCY,
            CATALOG_NUMBER, PEAK_CURRENT, RATED_CURRENT, RATED_VOLTAGE, CURRENT_LOOP_BW, DRIVE_ID, MAX_OUTPUT_FREQUENCY, DUTY_SELECT_ENUM,
            BUS_VOLTAGE_SELECT_ENUM, CONV_AC_INPUT_PHASING_ENUM, CONV_AC_INPUT_VOLTAGE, PWM_FREQUENCY, PRODUCT_TYPE, BUS_OVERVOLTAGE_OPER_LIMIT,
            RATED_POWER
});

        /// <summary>
        /// Looks a drive up by catalog number only and loads it without CIP mappings. Later queries
        /// therefore match on catalog number alone, and feedback names come from the Sercos
        /// strategy.
        /// </summary>
        public Drive(string catalogNumber, Byte MajorRev, Byte MinorRev)
        {
            // The raw catalog number is checked by InputValidator before it is escaped into the
            // query text.
            InputValidator.ValidateText(catalogNumber);

            _FirmwareMajorRev = MajorRev;
            // The firmware fields are set before InitMembers runs; the init methods do not touch
            // them.
            _FirmwareMinorRev = MinorRev;


            // initialize from single db table view that collapses various modes
            string queryText = string.Format("SELECT {0}\r\n" +
                                                "FROM Drive\r\n" +
                                                "WHERE (CatalogNo = '{1}')"
                , _CtorArgs, EscapeText(catalogNumber));

            // All four flags are false, which selects the Sercos strategy, the catalog-only
            // identity filter, and no optional converter or PWM terms.
            InitMembers(queryText, false, false, false, false);
        }

        /// <summary>
        /// Looks a drive up by product code. The ushort is formatted as plain digits inside the
        /// WHERE clause, and no firmware revision is taken, so later firmware comparisons use zero.
        /// </summary>
        public Drive(ushort driveProductCode)
        {
            // initialize from single db table view that collapses various modes
            string queryText = string.Format("SELECT {0}\r\n" +
                                                "FROM Drive\r\n" +
                                                "WHERE (ProductCode = {1})"
                , _CtorArgs, driveProductCode);

            InitMembers(queryText, false, false, false, false);
        }

        /// <summary>
        /// Selects a drive by catalog number, drive ID and two booleans, then loads it with CIP
        /// mappings on but with no optional converter or PWM terms.
        /// </summary>
        public Drive(string catalogNumber, uint driveID, bool heavyDuty, bool lowVoltage, Byte MajorRev, Byte MinorRev)
        {
            InputValidator.ValidateText(catalogNumber);

            _FirmwareMajorRev = MajorRev;
            _FirmwareMinorRev = MinorRev;


            // SQLHelper.BOOLString turns the heavy-duty and low-voltage flags into the text
            // compared against the DutyCycle and Voltage columns.
            string hd = SQLHelper.BOOLString(heavyDuty);
            string lv = SQLHelper.BOOLString(lowVoltage);

            // {0} is the shared column list; {1} to {4} are the escaped catalog number, the drive
            // ID and the two converted flags.
            string queryText = string.Format("SELECT {0}\r\n" +
                                                "FROM Drive\r\n" +
                                                "WHERE (CatalogNo = '{1}') AND\r\n" +
                                                "(DriveId = {2}) AND\r\n" +
                                                "(DutyCycle = {3}) AND\r\n" +
                                                "(Voltage = {4})"
                , _CtorArgs, EscapeText(catalogNumber), driveID, hd, lv);

            // InitMembers keeps a single row. With CIP mappings on, later queries match drive ID,
            // duty and voltage using the values loaded from that row, not the arguments passed
            // here.
            InitMembers(queryText, true, false, false, false);
        }

        /// <summary>
        /// Fullest lookup. It adds converter phasing, converter voltage and PWM frequency terms
        /// only when their Supports flag is true, and hands the query to the multi-record init,
        /// which picks one row when several match.
        /// </summary>
        public Drive(string catalogNumber, uint driveID, byte dutySelect,
            byte busVoltageSelect, bool supportsConverterACInputPhasing, byte converterACInputPhasing, bool supportsConverterACInputVoltage,
            ushort converterACInputVoltage, bool supportsPWMFrequency, ushort PWMFrequency, Byte MajorRev, Byte MinorRev)
        {
            InputValidator.ValidateText(catalogNumber);

            _FirmwareMajorRev = MajorRev;
            _FirmwareMinorRev = MinorRev;

            // Each optional term begins with AND, so an omitted one becomes an empty string and
            // the WHERE clause still parses. Example: phasing supported with value 3 gives AND
            // (ConverterACInputPhasing = 3).
            string sqlString = supportsConverterACInputPhasing ?
                " AND (ConverterACInputPhasing = " + Convert.ToString(converterACInputPhasing) + ")" : "";

            string convAcInputVoltageSqlString = supportsConverterACInputVoltage ?
                " AND (ConverterACInputVoltage = " + Convert.ToString(converterACInputVoltage) + ")" : "";

            string pwmFreqSqlString = supportsPWMFrequency ?
                " AND (PWMFrequency = " + Convert.ToString(PWMFrequency) + ")" : "";

            // {5} to {7} receive the optional terms in a fixed order: phasing, converter voltage,
            // PWM frequency.
            string queryText = string.Format("SELECT {0}\r\n" +
                                                "FROM Drive\r\n" +
                                                "WHERE (CatalogNo = '{1}') AND\r\n" +
                                                "(DriveId = {2}) AND\r\n" +
                                                "(DutyCycle = {3}) AND\r\n" +
                                                "(Voltage = {4}) {5} {6} {7}"
                , _CtorArgs, EscapeText(catalogNumber), driveID, dutySelect, busVoltageSelect, sqlString, convAcInputVoltageSqlString, pwmFreqSqlString);

            // The Supports flags are stored as given, so _DriveIdentityQueryString later repeats
            // the phasing and PWM terms against the loaded row.
            InitMembersWithMultiRecordHandling(queryText, true, supportsConverterACInputPhasing, supportsConverterACInputVoltage, supportsPWMFrequency);
        }

        /// <summary>
        /// Loads one Drive row into the fields. The flags are stored first, then the strategy is
        /// chosen, then the query runs. The callback reads the current row only and never calls
        /// Read, so any further matching rows are ignored.
        /// </summary>
        void InitMembers(string queryText, bool useCipMappings, bool supportsConverterACInputPhasing, bool supportsConverterACInputVoltage,
            bool supportsPWMFrequency)
        {
            InputValidator.ValidateText(queryText);

            // These assignments happen before the query, so the flags are set even if the load
            // later throws.
            _UseCipMappings = useCipMappings;
            _SupportsConvACInputPhasing = supportsConverterACInputPhasing;
            _SupportsConvACInputVoltage = supportsConverterACInputVoltage;
            _SupportsPWMFrequency = supportsPWMFrequency;

            // The strategy follows the same CIP flag that switches the drive identity filter, so
            // both always agree.
            if (useCipMappings)
            {
                _FeedbackTypeStrategy = new CipFeedbackTypeStrategy();
            }
            else
            {
                _FeedbackTypeStrategy = new SercosFeedbackTypeStrategy();
            }

            bool gotResults = Query.ExecuteReadTransaction(queryText,
                                        delegate(IDataReader reader)
                                        {
                                            try
                                            {
                                                // Each column is converted with Convert. A DBNull
                                                // value makes the numeric conversions throw
                                                // InvalidCastException, which is caught below.
                                                _ProductCode = Convert.ToUInt16(reader[PRODUCT_CODE]);
                                                _DMTimeConstantBase = Convert.ToSingle(reader[BASE_TIME_CONST]);
                                                // The HighPWMFrequency column becomes a bool here,
                                                // while the PWMFrequency column later becomes a
                                                // ushort.
                                                _PWMFrequency = Convert.ToBoolean(reader[HIGH_PWM_FREQUENCY]);
                                                _CatalogNumber = Convert.ToString(reader[CATALOG_NUMBER]);
                                                _PeakCurrent = Convert.ToSingle(reader[PEAK_CURRENT]);
                                                _RatedCurrent = Convert.ToSingle(reader[RATED_CURRENT]);
                                                _RatedVoltage = Convert.ToSingle(reader[RATED_VOLTAGE]);
                                                _CurrentLoopBandwidth = Convert.ToSingle(reader[CURRENT_LOOP_BW]);
                                                _DriveID = Convert.ToUInt32(reader[DRIVE_ID]);
                                                _MaxOutputFrequency = Convert.ToSingle(reader[MAX_OUTPUT_FREQUENCY]);
                                                _DutySelectEnum = Convert.ToByte(reader[DUTY_SELECT_ENUM]);
                                                _BusVoltageSelectEnum = Convert.ToByte(reader[BUS_VOLTAGE_SELECT_ENUM]);
                                                _ConvACInputPhasingEnum = Convert.ToByte(reader[CONV_AC_INPUT_PHASING_ENUM]);
                                                _ConvACInputVoltage = Convert.ToUInt16(reader[CONV_AC_INPUT_VOLTAGE]);
                                                _PWMFrequencyValue = Convert.ToUInt16(reader[PWM_FREQUENCY]);
                                                _ProductType = Convert.ToUInt16(reader[PRODUCT_TYPE]);
                                                _BusOvervoltageOperationalLimit = Convert.ToSingle(reader[BUS_OVERVOLTAGE_OPER_LIMIT]);
                                                _RatedPower = Convert.ToSingle(reader[RATED_POWER]);
                                            }
                                            catch (Exception ex) when (ex is InvalidDataException || ex is InvalidCastException || ex is FormatException)
                                            {
                                                // Cast, format and invalid-data failures raised
                                                // inside the callback are rewrapped with the
                                                // original as inner exception; other exception types
                                                // pass through unchanged.
                                                throw new ObjectCreationFailedException(
                                                    string.Format("{0} constructor query results were different from what was expected", "Drive"), ex);
                                            }
                                        });

            // A false result is treated as an empty answer, so construction fails instead of
            // leaving a drive with default field values.
            if (!gotResults)
            {
                throw new ObjectCreationFailedException(
                    string.Format("{0} constructor got empty results from database", "Drive"));
            }
        }

        /// <summary>
        /// Same setup as InitMembers, but the callback buffers every returned row as a DriveData
        /// value and chooses one before copying it into the fields.
        /// </summary>
        void InitMembersWithMultiRecordHandling(string queryText, bool useCipMappings, bool supportsConverterACInputPhasing,
            bool supportsConverterACInputVoltage, bool supportsPWMFrequency)
        {
            InputValidator.ValidateText(queryText);

            // As in InitMembers, the flags and strategy are fixed before the query runs.
            _UseCipMappings = useCipMappings;
            _SupportsConvACInputPhasing = supportsConverterACInputPhasing;
            _SupportsConvACInputVoltage = supportsConverterACInputVoltage;
            _SupportsPWMFrequency = supportsPWMFrequency;

            if (useCipMappings)
            {
                _FeedbackTypeStrategy = new CipFeedbackTypeStrategy();
            }
            else
            {
                _FeedbackTypeStrategy = new SercosFeedbackTypeStrategy();
            }

            bool gotResults = Query.ExecuteReadTransaction(queryText,
                                        delegate(IDataReader reader)
                                        {
                                            try
                                            {
                                                // Rows are buffered so they can be compared before
                                                // any field is written. A conversion failure on any
                                                // row stops the whole load.
                                                List<DriveData> driveList = new List<DriveData>();

                                                do
                                                {
                                                    // The column reads match InitMembers one for one, so
                                                    // a new column must be added in both places and in
                                                    // DriveData.
                                                    DriveData driveObject = new DriveData
                                                    {
                                                        ProductCode = Convert.ToUInt16(reader[PRODUCT_CODE]),
                                                        DMTimeConstantBase = Convert.ToSingle(reader[BASE_TIME_CONST]),
                                                        PWMFrequency = Convert.ToBoolean(reader[HIGH_PWM_FREQUENCY]),
                                                        CatalogNumber = Convert.ToString(reader[CATALOG_NUMBER]),
                                                        PeakCurrent = Convert.ToSingle(reader[PEAK_CURRENT]),
                                                        RatedCurrent = Convert.ToSingle(reader[RATED_CURRENT]),
                                                        RatedVoltage = Convert.ToSingle(reader[RATED_VOLTAGE]),
                                                        CurrentLoopBandwidth = Convert.ToSingle(reader[CURRENT_LOOP_BW]),
                                                        DriveID = Convert.ToUInt32(reader[DRIVE_ID]),
                                                        MaxOutputFrequency = Convert.ToSingle(reader[MAX_OUTPUT_FREQUENCY]),
                                                        DutySelectEnum = Convert.ToByte(reader[DUTY_SELECT_ENUM]),
                                                        BusVoltageSelectEnum = Convert.ToByte(reader[BUS_VOLTAGE_SELECT_ENUM]),
                                                        ConvACInputPhasingEnum = Convert.ToByte(reader[CONV_AC_INPUT_PHASING_ENUM]),
                                                        ConvACInputVoltage = Convert.ToUInt16(reader[CONV_AC_INPUT_VOLTAGE]),
                                                        PWMFrequencyValue = Convert.ToUInt16(reader[PWM_FREQUENCY]),
                                                        ProductType = Convert.ToUInt16(reader[PRODUCT_TYPE]),
                                                        BusOvervoltageOperationalLimit = Convert.ToSingle(reader[BUS_OVERVOLTAGE_OPER_LIMIT]),
                                                        RatedPower = Convert.ToSingle(reader[RATED_POWER])
                                                    };

                                                    driveList.Add(driveObject);

                                                }
                                                while (reader.Read());

                                                // The do loop adds the current row before the first
                                                // Read, so the list holds at least one entry and
                                                // index 0 exists.
                                                DriveData returnObject = driveList[0];

                                                // With several rows, the first row whose converter
                                                // AC input voltage equals 460 wins; if none does,
                                                // the first row stays. Example: rows at 230 then 460
                                                // give the 460 row; rows at 230 and 400 give the 230
                                                // row.
                                                if (driveList.Count > 1)
                                                {
                                                    foreach (var driveResult in driveList)
                                                    {
                                                        // There is at least one Drive table entry
                                                        // with the requested catalog number, dutyselect,
                                                        // busvoltageselect, converteracinputphasing, ConverterACInputVoltage,
                                                        // PWMFrequency for both 230V and 460V.  Limit the
                                                        // driveID to return values for either 230V
                                                        // or 460V based on the converteracinputvoltage.
                                                        if (driveResult.ConvACInputVoltage == VOLTAGE_460)
                                                        {
                                                            returnObject = driveResult;
                                                            break;
                                                        }
                                                    }
                                                }

                                                // Fields are written only after a row is chosen, so
                                                // a conversion failure in the loop leaves them
                                                // unassigned by this call.
                                                _ProductCode = returnObject.ProductCode;
                                                _DMTimeConstantBase = returnObject.DMTimeConstantBase;
                                                _PWMFrequency = returnObject.PWMFrequency;
                                                _CatalogNumber = returnObject.CatalogNumber;
                                                _PeakCurrent = returnObject.PeakCurrent;
                                                _RatedCurrent = returnObject.RatedCurrent;
                                                _RatedVoltage = returnObject.RatedVoltage;
                                                _CurrentLoopBandwidth = returnObject.CurrentLoopBandwidth;
                                                _DriveID = returnObject.DriveID;
                                                _MaxOutputFrequency = returnObject.MaxOutputFrequency;
                                                _DutySelectEnum = returnObject.DutySelectEnum;
                                                _BusVoltageSelectEnum = returnObject.BusVoltageSelectEnum;
                                                _ConvACInputPhasingEnum = returnObject.ConvACInputPhasingEnum;
                                                _ConvACInputVoltage = returnObject.ConvACInputVoltage;
                                                _PWMFrequencyValue = returnObject.PWMFrequencyValue;
                                                _ProductType = returnObject.ProductType;
                                                _BusOvervoltageOperationalLimit = returnObject.BusOvervoltageOperationalLimit;
                                                _RatedPower = returnObject.RatedPower;
                                            }
                                            catch (Exception ex) when (ex is InvalidDataException || ex is InvalidCastException || ex is FormatException)
                                            {
                                                throw new ObjectCreationFailedException(
                                                    string.Format("{0} constructor query results were different from what was expected", "Drive"), ex);
                                            }
                                        });

            // Same empty-result rule as InitMembers, applied after the callback's own failure
            // handling.
            if (!gotResults)
            {
                throw new ObjectCreationFailedException(
                    string.Format("{0} constructor got empty results from database", "Drive"));
            }
        }

        /// <summary>
        /// Runs a query and returns the first column of each row as strings, in reader order. The
        /// amplifier, shunt, motor, feedback and family list queries all share it.
        /// </summary>
        string[] ReadStrings(string queryText)
        {
            // The complete query text is validated before execution, including the drive identity
            // fragment embedded in it.
            InputValidator.ValidateText(queryText);
            List<string> strings = new List<string>();
            Query.ExecuteReadTransaction(queryText,
                                            delegate(IDataReader reader)
                                            {
                                                do{
                                                    strings.Add(Convert.ToString(reader[0]));
                                                }while(reader.Read());
                                            });
            // If the callback never runs, the array is empty; IsBusRegulatorCompatible reads that
            // as not compatible.
            return strings.ToArray();
        }

        /// <summary>
        /// Doubles each single quote so a value can sit inside a quoted SQL literal: AB'C becomes
        /// AB''C. A null input comes back as null.
        /// </summary>
        static string EscapeText(string text)
        {
            return text == null ? text : text.Replace("'", "''");
        }

        #region IDrive implementation

        /// <summary>
        /// Exposes the same WHERE fragment that the query methods embed, so other code can filter
        /// joins to this drive in the same way.
        /// </summary>
        public string DriveIdentityQueryString { get { return _DriveIdentityQueryString; } }

        public ushort ProductCode { get { return _ProductCode; } }
        public float DMTimeConstantBase { get { return _DMTimeConstantBase; } }
        public bool PWMFrequency { get { return _PWMFrequency; } }
        public string CatalogNumber { get { return _CatalogNumber; } }
        public float PeakCurrent { get { return _PeakCurrent; } }
        public float RatedCurrent { get { return _RatedCurrent; } }
        public float RatedVoltage { get { return _RatedVoltage; } }
        public float CurrentLoopBandwidth { get { return _CurrentLoopBandwidth; } }
        public uint DriveID { get { return _DriveID; } }
        /// <summary>
        /// Only a stored value of exactly 1 reads as true; 0, 2 or any other value gives false. The
        /// raw bytes are exposed by DutySelectEnum and BusVoltageSelectEnum.
        /// </summary>
        public bool DutySelect { get { return _DutySelectEnum == 1; } }
        public bool BusVoltageSelect { get { return _BusVoltageSelectEnum == 1; } }
        public byte DutySelectEnum { get { return _DutySelectEnum; } }
        public byte BusVoltageSelectEnum { get { return _BusVoltageSelectEnum; } }
        public float MaxOutputFrequency { get { return _MaxOutputFrequency; } }
        public bool SupportsConverterACInputPhasing { get { return _SupportsConvACInputPhasing; } }
        public byte ConverterACInputPhasingEnum { get { return _ConvACInputPhasingEnum; } }
        public bool SupportsConverterACInputVoltage { get { return _SupportsConvACInputVoltage; } }
        public ushort ConverterACInputVoltage { get { return _ConvACInputVoltage; } }
        public bool SupportsPWMFrequency { get { return _SupportsPWMFrequency; } }
        public ushort PWMFrequencyValue { get { return _PWMFrequencyValue; } }
        public UInt16 ProductType { get { return _ProductType; } }
        public float BusOvervoltageOperationalLimit { get { return _BusOvervoltageOperationalLimit; } }

        /// <summary>
        /// Joins Amplifier through AmpToDrive to the Drive row ID and returns distinct amplifier
        /// catalog numbers. This query has no firmware filter.
        /// </summary>
        public void GetCompatibleAmplifiers(out string[] pAmplifierCatalogList)
        {
            string strAmplifiers = string.Format("SELECT DISTINCT Amplifier.CatalogNo\r\n" +
                                                "FROM ((Amplifier INNER JOIN\r\n" +
                                                    "AmpToDrive ON Amplifier.ID = AmpToDrive.AmplifierID) INNER JOIN\r\n" +
                                                    "Drive ON AmpToDrive.DriveID = Drive.ID)\r\n" +
                                                "WHERE {0}",
                                                _DriveIdentityQueryString);
            pAmplifierCatalogList = ReadStrings(strAmplifiers);
        }

        /// <summary>
        /// Same shape as GetCompatibleAmplifiers, over Shunt and ShuntToDrive, returning distinct
        /// shunt catalog numbers for this drive.
        /// </summary>
        public void GetCompatibleBusRegulators(out string[] pBusRegulatorCatalogList)
        {
            string strBusRegulators = string.Format("SELECT DISTINCT Shunt.CatalogNo\r\n" +
                                                "FROM ((Shunt INNER JOIN\r\n" +
                                                    "ShuntToDrive ON Shunt.ID = ShuntToDrive.ShuntID) INNER JOIN\r\n" +
                                                    "Drive ON ShuntToDrive.DriveID = Drive.ID)\r\n" +
                                                "WHERE {0}",
                                                _DriveIdentityQueryString);
            pBusRegulatorCatalogList = ReadStrings(strBusRegulators);
        }

        /// <summary>
        /// Joins through MotorToDriveType on the drive type rather than on the Drive row ID, so
        /// each motor linked to this drive's type within the firmware limits contributes its rated
        /// voltage once.
        /// </summary>
        public void GetCompatibleMotorVoltages(out float[] pMotorVoltageList)
        {
            string strVoltages = string.Format("SELECT DISTINCT Motor.RatedVoltage\r\n" +
                                                "FROM ((Drive INNER JOIN\r\n" +
                                                    "MotorToDriveType ON Drive.DriveTypeID = MotorToDriveType.DriveTypeID) INNER JOIN\r\n" +
                                                    "Motor ON MotorToDriveType.MotorID = Motor.ID)\r\n" +
                                                "WHERE MotorToDriveType.FirmwareMajorRev <= {0}\r\n" +
                                                "AND MotorToDriveType.FirmwareMinorRev <= {1}\r\n" +
                                                "AND {2} ",
                                                _FirmwareMajorRev, _FirmwareMinorRev, _DriveIdentityQueryString);
            List<float> voltages = new List<float>();
            // Reads floats directly instead of calling ReadStrings, which only returns strings.
            Query.ExecuteReadTransaction(strVoltages,
                                            delegate(IDataReader reader)
                                            {
                                                do
                                                {
                                                    voltages.Add(Convert.ToSingle(reader[0]));
                                                }
                                                while (reader.Read());
                                            });
            pMotorVoltageList = voltages.ToArray();
        }

        /// <summary>
        /// Base motor query: drive-type link plus firmware filter, with no family, voltage or
        /// feedback terms.
        /// </summary>
        public void GetCompatibleMotors(out string[] pMotorCatalogNumberList)
        {
            string strMotors = string.Format("SELECT DISTINCT Motor.CatalogNumber\r\n" +
                                                "FROM ((Motor INNER JOIN\r\n" +
                                                        "MotorToDriveType ON Motor.ID = MotorToDriveType.MotorID) INNER JOIN\r\n" +
                                                    "Drive ON MotorToDriveType.DriveTypeID = Drive.DriveTypeID)\r\n" +
                                                "WHERE MotorToDriveType.FirmwareMajorRev <= {0}\r\n" +
                                                "AND MotorToDriveType.FirmwareMinorRev <= {1}\r\n" +
                                                "AND {2} ",
                                                _FirmwareMajorRev, _FirmwareMinorRev, _DriveIdentityQueryString);
            pMotorCatalogNumberList = ReadStrings(strMotors);
        }

        /// <summary>
        /// Narrows the motor list by family name, rated voltage and one feedback type. An empty
        /// name or a zero value leaves its term out, so family empty, voltage 0 and feedback 0 keep
        /// only the firmware and drive identity terms.
        /// </summary>
        public void GetCompatibleMotorsByFamily(string theMotorFamilyName,
            float theMotorVoltage,
            ushort theMotorFeedbackType,
            out string[] pMotorCatalogNumberList)
        {
            // Motor sub-queries
            string motorFamilyQuery = theMotorFamilyName.Length == 0 ?
                "" :
                " AND (MotorFamily.Name = '" + EscapeText(theMotorFamilyName) + "')";
            // Unlike the supported-types methods, each term here carries its own leading AND
            // instead of being joined by SQLHelper.ANDList.
            string motorVoltageQuery = theMotorVoltage == 0 ?
                "" :
                " AND " + SQLHelper.EmitBetween("Motor.RatedVoltage", theMotorVoltage);
            // The ID column name comes from the instance strategy, so CIP and Sercos drives
            // compare different columns of FeedbackType.
            string motorFeedbackQuery = theMotorFeedbackType == 0 ?
                "" :
                " AND (FeedbackType." + FeedbackTypeID + " = " + theMotorFeedbackType.ToString() + ")";

            // Each optional term carries its own leading AND, so empty ones leave only blanks in
            // {3} to {5}.
            string strMotors = string.Format("SELECT DISTINCT Motor.CatalogNumber\r\n" +
                                                "FROM ((((((Motor INNER JOIN\r\n" +
                                                    "MotorToDriveType ON Motor.ID = MotorToDriveType.MotorID) INNER JOIN\r\n" +
                                                    "Drive ON Drive.DriveTypeID = MotorToDriveType.DriveTypeID) INNER JOIN\r\n" +
                                                    "MotorToMotorFamily ON MotorToMotorFamily.MotorID = Motor.ID) INNER JOIN\r\n" +
                                                    "MotorFamily ON MotorFamily.ID = MotorToMotorFamily.MotorFamilyID) INNER JOIN\r\n" +
                                                    "FeedbackDevice ON FeedbackDevice.ID = Motor.FeedbackDeviceID) INNER JOIN\r\n" +
                                                    "FeedbackType ON FeedbackType.ID = FeedbackDevice.FeedbackTypeID)\r\n" +
                                                "WHERE MotorToDriveType.FirmwareMajorRev <= {0}\r\n" +
                                                "AND MotorToDriveType.FirmwareMinorRev <= {1}\r\n" +
                                                "AND {2} {3} {4} {5} ",
                                                _FirmwareMajorRev, _FirmwareMinorRev, _DriveIdentityQueryString,
                                                motorFamilyQuery, motorVoltageQuery, motorFeedbackQuery);
            pMotorCatalogNumberList = ReadStrings(strMotors);
        }

        /// <summary>
        /// Same as GetCompatibleMotorsBySupportedTypesEx without SIL ratings: the feedback term
        /// lists types only, again built with a CIP strategy whatever mode this drive uses.
        /// </summary>
        public void GetCompatibleMotorsBySupportedTypes(string theMotorFamilyName,
            float theMotorVoltage,
            ushort[] pSupportedFeedbackTypes,
            ushort[] pSupportedMotorTypes,
            out string[] pMotorCatalogNumberList)
        {
            var strategy = new CipFeedbackTypeStrategy();

            // Motor sub-query(s)
            string motorFamilyQuery = theMotorFamilyName.Length == 0 ?
                "" :
                " (MotorFamily.Name = '" + EscapeText(theMotorFamilyName) + "') ";
            string motorVoltageQuery = theMotorVoltage == 0 ?
                "" :
                SQLHelper.EmitBetween("Motor.RatedVoltage", theMotorVoltage);
            // Only the feedback types go to the helper; no SIL array is passed.
            string motorFeedbackQuery = SQLHelper.ORListOfFeedbackTypes(pSupportedFeedbackTypes, strategy);
            string motorTypesQuery = SQLHelper.ORListOfMotorTypes(pSupportedMotorTypes);

            // combine motor query options into a single portion of the WHERE string
            string motorOptionsString = SQLHelper.ANDList(
            new string[]{
                motorFamilyQuery,
                motorVoltageQuery,
                motorFeedbackQuery,
                motorTypesQuery});
            // The WHERE clause always puts AND before {3}, so the combined motor options follow
            // the drive identity directly.
            string strMotors = string.Format( 
                                        "SELECT DISTINCT Motor.CatalogNumber\r\n" +
                                            "FROM ((((((Motor INNER JOIN\r\n" +
                                                "MotorToDriveType ON Motor.ID = MotorToDriveType.MotorID) INNER JOIN\r\n" +
                                                "Drive ON Drive.DriveTypeID = MotorToDriveType.DriveTypeID) INNER JOIN\r\n" +
                                                "MotorToMotorFamily ON MotorToMotorFamily.MotorID = Motor.ID) INNER JOIN\r\n" +
                                                "MotorFamily ON MotorFamily.ID = MotorToMotorFamily.MotorFamilyID) INNER JOIN\r\n" +
                                                "FeedbackDevice ON FeedbackDevice.ID = Motor.FeedbackDeviceID) INNER JOIN\r\n" +
                                                "FeedbackType ON FeedbackType.ID = FeedbackDevice.FeedbackTypeID)\r\n" +
                                            "WHERE MotorToDriveType.FirmwareMajorRev <= {0}\r\n" +
                                            "AND MotorToDriveType.FirmwareMinorRev <= {1}\r\n" +
                                            "AND {2} AND {3} ",
                                            _FirmwareMajorRev, _FirmwareMinorRev, _DriveIdentityQueryString, motorOptionsString);
            List<string> motors = new List<string>();
            Query.ExecuteReadTransaction(strMotors, 
                                        delegate(IDataReader reader)
                                        {
                                            do
                                            {
                                               motors.Add(Convert.ToString(reader[0]));
                                            }
                                            while (reader.Read());
                                        });
            pMotorCatalogNumberList = motors.ToArray();
        }
        
        /// <summary>
        /// Lists names from the strategy's feedback table that this drive's type accepts on the
        /// main or auxiliary port, for rotary or linear use, within the firmware limits.
        /// </summary>
        public void GetCompatibleFeedbackTypes(bool isRotary,
            ushort theMotorFeedbackType,
            bool isMainPort,
            out string[] pFeedbackCatalogNumberList)
        {
            // Hall sub-query
            string hallQuery = theMotorFeedbackType == 11 ?
                " AND (FeedbackType.HallSupport = -1)" :
                "";

            // Rotary or linear sub-query
            string rotOrLinQuery = isRotary ?
                "RotarySupport" :
                "LinearSupport";

            // Port sub-query
            string auxOrMainQuery = isMainPort ?
                "FeedbackToDriveType" :
                "FeedbackToDriveTypeAux";

            // Placeholders: {0} feedback table, {1} link table for the chosen port, {2} strategy
            // ID column, {3} and {4} firmware, {5} drive identity, {6} rotary or linear column,
            // {7} the literal -1, {8} the Hall term. The firmware test here uses the port link
            // table.
            string strFeedbackTypes = string.Format("SELECT DISTINCT {0}.Name\r\n" +
                                                "FROM (((Drive INNER JOIN\r\n" +
                                                    "{1} ON Drive.DriveTypeID = {1}.DriveTypeID) INNER JOIN\r\n" +
                                                    "FeedbackType ON {1}.FeedbackTypeID = FeedbackType.ID) INNER JOIN\r\n" +
                                                    "{0} ON FeedbackType.{2} = {0}.ID)\r\n" +
                                                "WHERE {1}.FirmwareMajorRev <= {3}\r\n" +
                                                "AND {1}.FirmwareMinorRev <= {4}\r\n" +
                                                "AND {5} AND\r\n" +
                                                "(FeedbackType.{6} = {7}) {8} ",
                                                FeedbackTable, //0
                                                auxOrMainQuery, FeedbackTypeID, //1,2
                                                _FirmwareMajorRev, _FirmwareMinorRev, //3,4
                                                _DriveIdentityQueryString, rotOrLinQuery,
                                                "-1", hallQuery); //5,6,7,8
            pFeedbackCatalogNumberList = ReadStrings(strFeedbackTypes);

        }

        /// <summary>
        /// Returns distinct motor family names linked to this drive's type through
        /// MotorFamilyToDriveType, under the same firmware limits as the motor queries.
        /// </summary>
        public void GetCompatibleMotorFamilies(out string[] pMotorFamilyCatalogNumberList)
        {
            string strMotorFamilies =  string.Format("SELECT DISTINCT MotorFamily.Name\r\n" +
                                                "FROM ((MotorFamily INNER JOIN\r\n" +
                                                    "MotorFamilyToDriveType ON MotorFamily.ID = MotorFamilyToDriveType.MotorFamilyID) INNER JOIN\r\n" +
                                                    "Drive ON MotorFamilyToDriveType.DriveTypeID = Drive.DriveTypeID)\r\n" +
                                                "WHERE MotorFamilyToDriveType.FirmwareMajorRev <= {0}\r\n" +
                                                "AND MotorFamilyToDriveType.FirmwareMinorRev <= {1}\r\n" +
                                                "AND {2} ",
                                                    _FirmwareMajorRev, _FirmwareMinorRev, _DriveIdentityQueryString);
            pMotorFamilyCatalogNumberList = ReadStrings(strMotorFamilies);
        }

        /// <summary>
        /// Checks one shunt catalog number against this drive. The query selects Drive rows that
        /// both link to that shunt and match the drive identity.
        /// </summary>
        public void IsBusRegulatorCompatible(string theBusRegulatorCatalogNumber, out bool isCompatible)
        {
            // The raw catalog number is validated, then escaped when it is placed in the quoted
            // literal.
            InputValidator.ValidateText(theBusRegulatorCatalogNumber);

            string strBusRegulator = string.Format("SELECT DISTINCT Drive.CatalogNo\r\n" +
                                                "FROM ((Shunt INNER JOIN\r\n" +
                                                    "ShuntToDrive ON Shunt.ID = ShuntToDrive.ShuntID) INNER JOIN\r\n" +
                                                    "Drive ON ShuntToDrive.DriveID = Drive.ID)\r\n" +
                                                "WHERE (Shunt.CatalogNo = '{0}') AND\r\n" +
                                                    "{1} ",
                                                    EscapeText(theBusRegulatorCatalogNumber), _DriveIdentityQueryString);
            string[] results = ReadStrings(strBusRegulator);
            // Any returned row means compatible: one or more rows give true, none gives false.
            isCompatible = results.Length == 0 ? false : true;
        }

        #endregion

        #region Internal structs

        /// <summary>
        /// Holds one converted Drive row so InitMembersWithMultiRecordHandling can compare
        /// candidates before copying. Its members mirror the row-loaded fields; the Supports flags,
        /// firmware and strategy are left out because they don't come from the row.
        /// </summary>
        private struct DriveData
        {
            public ushort ProductCode;
            public float DMTimeConstantBase;
            public bool PWMFrequency;
            public string CatalogNumber;
            public float PeakCurrent;
            public float RatedCurrent;
            public float RatedVoltage;
            public float CurrentLoopBandwidth;
            public UInt32 DriveID;
            public float MaxOutputFrequency;
            public byte DutySelectEnum;
            public byte BusVoltageSelectEnum;
            public byte ConvACInputPhasingEnum;
            public ushort ConvACInputVoltage;
            public ushort PWMFrequencyValue;
            public UInt16 ProductType;
            public float BusOvervoltageOperationalLimit;
            public float RatedPower;
        }
        #endregion
    }
}
