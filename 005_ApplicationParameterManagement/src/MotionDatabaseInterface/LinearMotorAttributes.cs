/*
 * Loads the linear-motor fields for one motor ID through up to three queries that share one open
 * Query connection. The table is chosen by motor type. Pole pitch and moving mass are read for
 * every type except PM_LINEAR_SECTION. The integral limit switch flag is read for all types
 * through the motor's Load row. Centre-of-mass offset and track mover length are read only for
 * PM_LINEAR_MOVER. Fields that are not queried keep their default of zero or false. Any empty or
 * malformed result aborts construction with ObjectCreationFailedException.
 */
using System;
using System.IO;

namespace MotionDatabaseInterface
{
    internal class LinearMotorAttributes
    {
        #region Constructor

        public LinearMotorAttributes(uint motorID, MotorTypeEnum motorType)
        {
            // The table name comes from the motor type and is spliced into the first and third
            // queries as an identifier.
            string tableString = MotorTableLookup.GetLinearMotorTableString(motorType);

            // One Query serves every read. The using block disposes it even when a read throws.
            using (Query query = new Query())
            {
                // Section motors skip this read, so their PolePitch and MovingMass stay 0.
                if (motorType != MotorTypeEnum.PM_LINEAR_SECTION)
                {
                    #region Executed SQL string
                    // IMPORTANT: When changing SQL Statement make sure to update corresponding SQL
                    // statement string in query builder
                    //    
                    // SELECT {0}.PolePitch, {0}.MovingMass
                    // FROM  {0}
                    // WHERE ({0}.MotorID = {1})
                    #endregion Executed SQL string
                    string Executestring = string.Format("SELECT {0}.{1}, {0}.{2}\r\n                                                    FROM {0}\r\n                                                    WHERE ({0}.MotorID = {3})", tableString, POLE_PITCH, MOVING_MASS, motorID);

                    // A false return means no row matched the motor ID, and it becomes an
                    // exception below.
                    bool gotResults = Query.ExecuteConnectedRead(query, Executestring,
                        reader =>
                            {
                                // Cast and format failures, such as a DBNull or text value in the
                                // column, are rewrapped so callers see one exception type.
                                try
                                {
                                    _PolePitch = Convert.ToSingle(reader[POLE_PITCH]);
                                    _MovingMass = Convert.ToSingle(reader[MOVING_MASS]);
                                }
                                catch (Exception invalidDataEx) when (invalidDataEx is InvalidDataException || invalidDataEx is InvalidCastException || invalidDataEx is FormatException)
                                {
                                    throw new ObjectCreationFailedException(string.Format("{0} constructor query results were different from what was expected", "LinearMotorAttributes"), invalidDataEx);
                                }
                            });

                    if (!gotResults)
                        throw new ObjectCreationFailedException(string.Format("{0} constructor got empty results from database", "LinearMotorAttributes"));
                }


                //Do this for all types of Linear Motors
                #region Executed SQL string
                // IMPORTANT: When changing SQL Statement make sure to update corresponding SQL
                // statement string in query builder
                //    
                // SELECT Load.IntegralLimitSwitch
                // FROM  (Load INNER JOIN
                //          Motor ON Load.ID = Motor.LoadID)
                // WHERE (Motor.ID = {0})");
                #endregion Executed SQL string

                string Executestring2 = string.Format(" SELECT {0}\r\n                                            FROM (Load INNER JOIN\r\n                                                Motor ON Load.ID = Motor.LoadID)\r\n                                            WHERE (Motor.ID = {1})", INT_LIMIT_SWITCH, motorID);

                // The limit switch flag is on the Load row linked through Motor.LoadID, so this
                // join runs for every linear type, sections included.
                bool gotResults2 = Query.ExecuteConnectedRead(query, Executestring2,
                    reader =>
                        {
                            try
                            {
                                _IntegralLimitSwitch = Convert.ToBoolean(reader[INT_LIMIT_SWITCH]);
                            }
                            catch (Exception invalidDataEx) when (invalidDataEx is InvalidDataException || invalidDataEx is InvalidCastException || invalidDataEx is FormatException)
                            {
                                throw new ObjectCreationFailedException(string.Format("{0} constructor query results were different from what was expected", "LinearMotorAttributes"), invalidDataEx);
                            }
                        });

                if (!gotResults2)
                    throw new ObjectCreationFailedException(string.Format("{0} constructor got empty results from database", "LinearMotorAttributes"));

                // Movers read two more columns from the same type table. For other types these
                // properties stay 0.
                if (motorType == MotorTypeEnum.PM_LINEAR_MOVER)
                {
                    #region Executed SQL string
                    // IMPORTANT: When changing SQL Statement make sure to update corresponding SQL
                    // statement string in query builder
                    //    
                    // SELECT {0}.CenterOfMassOffset, {0}.TrackMoverLength
                    // FROM  {0}
                    // WHERE ({0}.MotorID = {1})
                    #endregion Executed SQL string
                    string Executestring3 = string.Format("SELECT {0}.{1}, {0}.{2}\r\n                                                FROM {0}\r\n                                                WHERE ({0}.MotorID = {3})", tableString, CENTER_OF_MASS_OFFSET, TRACK_MOVER_LENGTH, motorID);

                    bool gotResults3 = Query.ExecuteConnectedRead(query, Executestring3,
                        reader =>
                            {
                                try
                                {
                                    _CenterOfMassOffset = Convert.ToSingle(reader[CENTER_OF_MASS_OFFSET]);
                                    _TrackMoverLength = Convert.ToSingle(reader[TRACK_MOVER_LENGTH]);
                                }
                                catch (Exception invalidDataEx) when (invalidDataEx is InvalidDataException || invalidDataEx is InvalidCastException || invalidDataEx is FormatException)
                                {
                                    throw new ObjectCreationFailedException(string.Format("{0} constructor query results were different from what was expected", "PMLinearMoverMotorAttributes"), invalidDataEx);
                                }
                            });

                    if (!gotResults3)
                        throw new ObjectCreationFailedException(string.Format("{0} constructor got empty results from database", "PMLinearMoverMotorAttributes"));
                }
            }
        }

        #endregion

        #region IInductionLinearMotor requirements
        /// <summary>
        /// The stored value is scaled on every read, for example a stored 0.5 is returned as 500.
        /// The field itself keeps the unscaled value.
        /// </summary>
        public float PolePitch
        {
            get { return (_PolePitch * 1000); }
        }

        public float MovingMass
        {
            get { return _MovingMass; }
        }

        public bool IntegralLimitSwitch
        {
            get { return _IntegralLimitSwitch; }
        }

        public float CenterOfMassOffset
        {
            get { return _CenterOfMassOffset; }
        }

        public float TrackMoverLength
        {
            get { return _TrackMoverLength; }
        }

        #endregion

        #region Member Variables
        /// <summary>
        /// These column names serve both as SELECT identifiers and as reader keys, so the query and
        /// the read stay in step.
        /// </summary>
        private const string POLE_PITCH = "PolePitch";
        private const string MOVING_MASS = "MovingMass";
        private const string INT_LIMIT_SWITCH = "IntegralLimitSwitch";
        private const string CENTER_OF_MASS_OFFSET = "CenterOfMassOffset";
        private const string TRACK_MOVER_LENGTH = "TrackMoverLength";
        private float _PolePitch;
        private float _MovingMass;
        private bool _IntegralLimitSwitch;
        private float _CenterOfMassOffset;
        private float _TrackMoverLength;
        #endregion
    }
}
