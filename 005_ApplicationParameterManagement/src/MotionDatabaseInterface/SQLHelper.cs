/*
 * Builds pieces of Jet SQL text by concatenation: a tolerance BETWEEN test, a SELECT column list,
 * comma and AND joins, boolean literals, and parenthesised OR groups over type IDs. All methods
 * are static and return fragments that callers join into statements. The OR helpers return an
 * empty string for an empty array, so a caller that joins the result with AND has to handle that
 * case.
 */
using System;
using System.Text;
using System.Globalization;

namespace MotionDatabaseInterface
{
    internal class SQLHelper 
    {
        const double EPSILON = 0.001;

        #region Static Methods
        public static string EmitBetween(string column, float value)
        {
            // The tolerance comes from AMotor.Epsilon. For column RatedTorque, value 2 and a
            // tolerance of 0.1, the result is "(RatedTorque BETWEEN 1.9 AND 2.1) " with a trailing
            // space.
            return string.Format("({0} BETWEEN {1} AND {2}) ", column, 
                Convert.ToString(value - AMotor.Epsilon, CultureInfo.InvariantCulture), Convert.ToString(value+AMotor.Epsilon, CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Creates the SELECT portion of the SQL Statement, does not end the creation with a
        /// trailing ';' or space.
        /// </summary>
        /// <param name="columns">List of words describing the columns wanted from the query.</param>
        /// <returns>A SELECT SQL string that allows the caller to align the "FROM" appropriately.</returns>
        public static string EmitSelect(string[] columns)
        {
            StringBuilder temp = new StringBuilder("SELECT ");
            for (int i = 0; i < columns.Length; ++i)
            {
                temp.Append(columns[i]);

                // The separator is added only between entries, so {"ID", "Name"} gives "SELECT ID,
                // Name", and an empty array leaves "SELECT ".
                if (i + 1 < columns.Length)
                {
                    temp.Append(", ");
                }
            }
            return temp.ToString();
        }

        public static string CommaList(string[] items)
        {
            StringBuilder temp = new StringBuilder();
            for (int i = 0; i < items.Length; ++i)
            {
                // No separator is written before an empty item or while nothing has been written
                // yet, so {"A", "", "B"} yields "A, B".
                if (temp.Length > 0 && items[i].Length > 0)
                {
                    temp.Append(", ");
                }

                temp.Append(items[i]);
            }
            return temp.ToString();
        }

        public static string CommaList(string[] items, string prepend)
        {
            StringBuilder temp = new StringBuilder();
            for (int i = 0; i < items.Length; ++i)
            {
                if (temp.Length > 0 && items[i].Length > 0)
                {
                    temp.Append(", ");
                }

                // The prefix goes on every item, so {"ID", "Name"} with "Motor." yields "Motor.ID,
                // Motor.Name".
                temp.Append(prepend+items[i]);
            }
            return temp.ToString();
        }

        public static string ANDList(string[] items)
        {
            StringBuilder temp = new StringBuilder();
            for (int i = 0; i < items.Length; ++i)
            {
                if (temp.Length > 0 && items[i].Length > 0)
                {
                    // Same rule as CommaList with " AND " as the joiner: {"a = 1", "b = 2"} gives
                    // "a = 1 AND b = 2".
                    temp.Append(" AND ");
                }

                temp.Append(items[i]);
            }
            return temp.ToString();
        }

        public static string BOOLString(bool condition)
        {
            return condition ? ProjectStrings.SQL_TRUE : ProjectStrings.SQL_FALSE;     
        }

        public static string ORListOfMotorTypes(ushort[] pSupportedMotorTypes)
        {
            StringBuilder sOrList = new StringBuilder();
            foreach (var pMotorType in pSupportedMotorTypes)
            {
                if (sOrList.Length > 0)
                {
                    sOrList.Append(" OR ");
                }

                sOrList.Append(" (Motor.MotorTypeID = ");
                sOrList.Append(pMotorType);
                sOrList.Append(")");
            }

            // For {1, 3} the result is "( (Motor.MotorTypeID = 1) OR  (Motor.MotorTypeID = 3))";
            // the outer parentheses keep the OR group whole when it is joined with AND.
            return sOrList.Length > 0 ? "(" + sOrList + ")" : "";
        }

        public static string ORListOfFeedbackTypes(ushort[] pSupportedFeedbackTypes, AFeedbackTypeStrategy feedbackStrategy)
        {
            StringBuilder sOrList = new StringBuilder();
            foreach (var pFeedbackType in pSupportedFeedbackTypes)
            {
                if (sOrList.Length > 0)
                {
                    sOrList.Append(" OR ");
                }

                // The column after "FeedbackType." comes from the strategy, so the same ID list
                // filters whichever ID column that strategy names.
                sOrList.Append(" (FeedbackType.").Append(feedbackStrategy.FeedbackTypeIDString).Append(" = ");
                sOrList.Append(pFeedbackType);
                sOrList.Append(")");
            }

            return sOrList.Length > 0 ? "(" + sOrList.ToString() + ")" : "";
        }

        // This one is for the sake of finding N feedback types that have SIL ratings greater than or equal to the associated input SIL ratings input by a user
        public static string ORListOfFeedbackTypesANDSILRating(ushort[] pSupportedFeedbackTypes, ushort[] pMinimumSupportedFeedbackSIL, AFeedbackTypeStrategy feedbackStrategy)
        {
            StringBuilder sOrList = new StringBuilder();
            int i = 0;
            foreach (var pFeedbackType in pSupportedFeedbackTypes)
            {
                if (sOrList.Length > 0)
                {
                    sOrList.Append(" OR ");
                }

                sOrList.Append(" ((FeedbackType.").Append(feedbackStrategy.FeedbackTypeIDString).Append(" = ");
                sOrList.Append(pFeedbackType);
                sOrList.Append(")");
                sOrList.Append(" AND (FeedbackDevice.SILRating >= ");
                // Entries pair up by position, so the SIL array must be at least as long as the
                // type array or indexing throws. Types {4, 7} with SIL {2, 3} give two terms, each
                // requiring its type ID and a SILRating at least as large as its paired value.
                sOrList.Append(pMinimumSupportedFeedbackSIL[i++]);
                sOrList.Append("))");

            }

            return sOrList.Length > 0 ? "(" + sOrList.ToString() + ")" : "";
        }
        #endregion

        public SQLHelper()
        {
        }
    }
}
