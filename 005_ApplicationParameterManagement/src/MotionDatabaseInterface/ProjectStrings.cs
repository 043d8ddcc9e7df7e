/*
 * Holds the shared constants of the motion database layer: table and column names used in SQL
 * text, the Jet truth values, error message templates for string.Format, and the database paths.
 * GetConnectionString builds a read-mode Jet OLE DB string that points at a temporary file whose
 * name is drawn once, from Utils, when the class is first used. The file path and the lock-file
 * path share that same name. Every path method goes through GetAccessDbTempDir, so the temp folder
 * exists before a path is returned.
 */
using System;
using System.IO;

namespace MotionDatabaseInterface
{
public class ProjectStrings
    {
        #region Static Members
        // Access bits SQL TRUE and FALSE strings
        public const string SQL_TRUE = "-1";
        public const string SQL_FALSE = "0";
        // Feedback Port tables
        public const string MAIN_PORT_TABLE = "FeedbackToDriveType";
        public const string AUX_PORT_TABLE = "FeedbackToDriveTypeAux";
        // CIP Feedback tables and column names
        public const string CIP_FEEDBACK_TABLE = "CipFeedbackTypes";
        public const string CIP_FEEDBACK_ID = "CipID";
        // SERCOS Feedback tables and column names
        public const string SERCOS_FEEDBACK_TABLE = "SercosFeedbackTypes";
        public const string SERCOS_FEEDBACK_ID = "SercosID";
        // Motor Tables
        public const string INDUCTION_ROTARY_TABLE = "InductionRotaryMotor";
        public const string PM_ROTARY_TABLE = "PMRotaryMotor";
        public const string INDUCTION_LINEAR_TABLE = "InductionLinearMotor";
        public const string PM_LINEAR_TABLE = "PMLinearMotor";
        public const string INTERIOR_PM_ROTARY_TABLE = "IPMRotaryMotor";
        public const string PM_LINEAR_SECTION_TABLE = "PMLinearSectionMotor";
        public const string PM_LINEAR_MOVER_TABLE = "PMLinearMoverMotor";
        // Motor column names
        public const string RATED_FORCE = "RatedForce";
        public const string FORCE_CONSTANT = "ForceConstant";
        public const string RATED_TORQUE = "RatedTorque";
        public const string TORQUE_CONSTANT = "TorqueConstant";
        // Database type
        public const string DATABASE_TYPE = "System.Data.OleDb";
        // Database file name
        public const string DATABASE_FILE_NAME = "MotionDatabase.mdb";
        /// <summary>
        /// Length of the random temporary database name; with a 36-character alphabet there are
        /// 36^15 possible names.
        /// </summary>
        private const int DATABASE_TEMP_FILE_NAME_LENGTH = 15;
        #endregion

        #region WPF Strings
        // General Strings
        public const string CTOR_INVALID = "{0} constructor query results were different " +
            "from what was expected";
        public const string CTOR_EMPTY = "{0} constructor got empty results from database";
        public const string DB_CONN_NOT_OPEN = "Database connection not open.";
        public const string QUERY_EMPTY = "Got empty query results when executing {0}";
        public const string QUERY_INVALID = "Query results were different from what was expected" +
            " when executing {0}";
        public const string INPUT_NULL_OR_EMPTY = "An Input argument was null or empty.";
        public const string INPUT_NULL = "An Input argument was null.";
        public const string INPUT_INVALID = "An Input argument was not valid.";
        public const string MOTOR_TYPE_INVALID = "The Motor Type doesn't match the Motor or " +
            "Attributes class being created.";
        public const string QUERY_NULL = "Query results had at least one null value.";

        // Specialized Strings
        public const string DATABASE_CONTENT_MISSING = "Couldn't locate needed database " +
            "content to perform the query";
        public const string QUERY_INDEX_INVALID = "The number of columns returned from the " +
            "query was different from expected.";
        public const string QUERY_CAST_INVALID = "The data queried wasn't of the expected type.";
        public const string QUERY_VALUE_NULL = "The data queried had a null value.";
        public const string GEAR_RATIO_NAN = "Motor Gear Ratio was NaN";
        #endregion

        #region WPF Members
        /// <summary>
        /// Evaluated once, by the static initializer, so every call in the process sees the same
        /// file name; it has no extension, and the lock file is that name plus .ldb.
        /// </summary>
        public static string DATABASE_TEMP_NAME = Utils.GenereateRandomFileName(DATABASE_TEMP_FILE_NAME_LENGTH);
        /// <summary>
        /// {0} is filled with the temporary file path, and the double quotes around it keep a path
        /// containing spaces as one value; Mode=Read opens the file for reading only.
        /// </summary>
        public static string CONNECTION_STRING = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=\"{0}\";Mode=Read;";
        #endregion

        #region Public Static Methods
        public static string GetConnectionString()
        {
            // Always points at the temporary copy, never at the installed file that
            // GetReadOnlyDbPath returns.
            string tempDatabasePath = GetWriteAccessDbFilePath();
            string result = string.Format(CONNECTION_STRING, tempDatabasePath);

            return result; 
        }

        public static string GetWriteAccessDbFilePath()
        {
            // The folder string ends in a backslash, so plain concatenation yields a full file
            // path.
            return (GetAccessDbTempDir() + DATABASE_TEMP_NAME);
        }

        public static string GetWriteAccessDbLockFilePath()
        {
            // Jet keeps a lock file named after the open database with an .ldb extension; this is
            // where that file appears for the temporary copy.
            return (GetAccessDbTempDir() + DATABASE_TEMP_NAME + ".ldb");
        }

        public static string GetReadOnlyDbPath()
        {
            // Resolves the machine-wide Common Program Files folder and appends a fixed relative
            // path to the installed database file.
            string commonProgramFilesFilePath = Environment.GetFolderPath(Environment.SpecialFolder.CommonProgramFiles);
            return (commonProgramFilesFilePath + "\\Fenlevio\\Motion\\MotionDatabase.mdb");
        }
        #endregion

        #region Private Static Methods
        private static string GetAccessDbTempDir()
        {
            // Path.GetTempPath already ends with a separator, and the subfolder adds a trailing
            // backslash that callers rely on when they append the file name.
            string sTempPath = Path.GetTempPath() + "DralaTia5000.Temp\\";

            // Created on demand, so the first call to any path method gets a folder that exists.
            if (!Directory.Exists(sTempPath))
            {
                Directory.CreateDirectory(sTempPath);
            }

            return sTempPath;
        }
        #endregion

        public ProjectStrings()
        {
        }
    }
}
