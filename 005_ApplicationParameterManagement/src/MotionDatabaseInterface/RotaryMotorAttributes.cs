/*
 * Loads pole count and inertia for one rotary motor with a single query against the table chosen
 * from the motor type. A missing row, or any exception while converting the columns, aborts
 * construction with ObjectCreationFailedException. Both values are read-only afterwards.
 */
using System;
using System.IO;

namespace MotionDatabaseInterface
{
    internal class RotaryMotorAttributes
    {
        #region Constructor

        public RotaryMotorAttributes(uint motorID, MotorTypeEnum motorType)
        {
            string tableString = MotorTableLookup.GetRotaryMotorTableString(motorType);

            #region Executed SQL string
            // IMPORTANT: When changing SQL Statement make sure to update corresponding SQL
            // statement string in query builder
            //    
            // SELECT {0}.PolesPerRev, {0}.Inertia
            // FROM  {0}
            // WHERE ({0}.MotorID = {1})");
            #endregion Executed SQL string
            string Executestring = string.Format("SELECT {0}.{1}, {0}.{2}\r\n                                                FROM {0}\r\n                                                WHERE ({0}.MotorID = {3})", tableString, POLES_PER_REV, INERTIA, motorID);

            // Unlike LinearMotorAttributes, this runs its own read transaction rather than sharing
            // an open Query.
            bool gotResults = Query.ExecuteReadTransaction(Executestring,
                reader =>
                    {
                        // Every exception from the conversions is wrapped here. That includes the
                        // OverflowException raised when PolesPerRev is negative or too large for
                        // uint.
                        try
                        {
                            _Poles = Convert.ToUInt32(reader[POLES_PER_REV]);
                            _Inertia = Convert.ToSingle(reader[INERTIA]);
                        }
                        catch (Exception e)
                        {
                            throw new ObjectCreationFailedException(string.Format("{0} constructor query results were different from what was expected", "RotaryMotorAttributes"), e);
                        }
                    });

            // An empty result uses the same message as a malformed one. The two cases differ only
            // in whether an inner exception is attached.
            if (!gotResults)
                throw new ObjectCreationFailedException(string.Format("{0} constructor query results were different from what was expected", "RotaryMotorAttributes"));
        }

        #endregion

        #region IInductionRotaryMotor Requirements
        public uint Poles
        {
            get { return _Poles; }
        }

        public float Inertia
        {
            get { return _Inertia; }
        }
        #endregion

        #region Member Variables
        private const string POLES_PER_REV = "PolesPerRev";
        private const string INERTIA = "Inertia";
        private uint _Poles;
        private float _Inertia;
        #endregion
    }
}
