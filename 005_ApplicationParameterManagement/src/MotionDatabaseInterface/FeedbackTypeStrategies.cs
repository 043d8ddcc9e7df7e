/*
 * Holds the per-protocol rules for feedback type lookups: which table to query and which
 * FeedbackType column points into it. The abstract base supplies the ID-to-name query that both
 * protocols share. The CIP and Sercos subclasses differ in their table and column names and in
 * whether ExtendedName is consulted. Each lookup runs one read query and reports an empty result
 * as InvalidDataException, which FeedbackType rewraps as ObjectCreationFailedException.
 */
using System;
using System.IO;

namespace MotionDatabaseInterface
{
    internal abstract class AFeedbackTypeStrategy
    {
        #region Feedback type interaction methods

        public abstract ushort GetFeedbackType(string feedbackTypeName);
        public abstract string GetFeedbackTypeExtendedName(ushort feedbackType);

        /// <summary>
        /// Shared by both subclasses because TableString is resolved virtually, so the same SQL
        /// reads CipFeedbackTypes or SercosFeedbackTypes. The ushort ID is formatted into the SQL
        /// unquoted.
        /// </summary>
        public string GetFeedbackTypeName(ushort feedbackType)
        {
            string useName = null;

            string Executestring = string.Format("SELECT Name\r\n                                                FROM {0}\r\n                                                WHERE (ID = {1})", TableString, feedbackType);

            bool gotResults = Query.ExecuteReadTransaction(Executestring,
                reader =>
                    {
                        try
                        {
                            useName = Convert.ToString(reader[0]);
                        }
                        catch (InvalidDataException inEx)
                        {
                            throw new InvalidDataException(string.Format("Query results were different from what was expected when executing {0}", "GetFeedbackType"), inEx);
                        }
                    });

            // An unknown ID throws here, so callers never receive the initial null.
            if (!gotResults)
                throw new InvalidDataException(string.Format("Got empty query results when executing {0}", "GetFeedbackTypeName"));

            return useName;
        }
        #endregion

        #region Accessors
        /// <summary>
        /// FeedbackType and this class splice both values into SQL as identifiers. They must
        /// therefore name real tables and columns.
        /// </summary>
        public abstract string TableString { get; }
        public abstract string FeedbackTypeIDString { get; }
        #endregion
    }

    internal class CipFeedbackTypeStrategy : AFeedbackTypeStrategy
    {
        public override string TableString
        {
            get { return "CipFeedbackTypes"; }
        }

        public override string FeedbackTypeIDString
        {
            get { return "CipID"; }
        }

        /// <summary>
        /// A CIP name can match either Name or ExtendedName, so callers may pass either form.
        /// Quotes are doubled before splicing, for example AB'C becomes AB''C.
        /// </summary>
        public override ushort GetFeedbackType(string feedbackTypeName)
        {
            InputValidator.ValidateText(feedbackTypeName);

            ushort useType = 0;

            string Executestring = string.Format("SELECT ID\r\n                                                FROM {0}\r\n                                                WHERE (Name = '{1}' OR ExtendedName = '{1}')", TableString, feedbackTypeName.Replace("'", "''"));

            bool gotResults = Query.ExecuteReadTransaction(Executestring,
                reader =>
                {
                    try
                    {
                        // Only InvalidDataException is rewrapped here. An ID above 65535 raises
                        // OverflowException, which propagates as is.
                        useType = Convert.ToUInt16(reader[0]);
                    }
                    catch (InvalidDataException inEx)
                    {
                        throw new InvalidDataException(string.Format("Query results were different from what was expected when executing {0}", "GetFeedbackType"), inEx);
                    }
                });

            if (!gotResults)
                throw new InvalidDataException(string.Format("Got empty query results when executing {0}", "GetFeedbackType"));

            return useType;
        }

        /// <summary>
        /// Reads the ExtendedName column for the given CIP ID.
        /// </summary>
        public override string GetFeedbackTypeExtendedName(ushort feedbackType)
        {
            string useName = null;
            string Executestring =
                string.Format("SELECT ExtendedName\r\n                                                FROM {0}\r\n                                                WHERE (ID = {1})",
                    TableString, feedbackType);

            bool gotResults = Query.ExecuteReadTransaction(Executestring, reader =>
                {
                    try
                    {
                        useName = Convert.ToString(reader[0]);
                    }
                    catch (InvalidDataException inEx)
                    {
                        throw new InvalidDataException(string.Format("Query results were different from what was expected when executing {0}", "GetFeedbackTypeExtendedName"), inEx);
                    }
                });

            if (!gotResults)
                throw new InvalidDataException(string.Format("Got empty query results when executing {0}", "GetFeedbackTypeExtendedName"));

            return useName;
        }
    }

    internal class SercosFeedbackTypeStrategy : AFeedbackTypeStrategy
    {
        public override string TableString
        {
            get { return "SercosFeedbackTypes"; }
        }

        public override string FeedbackTypeIDString
        {
            get { return "SercosID"; }
        }

        /// <summary>
        /// The Sercos query matches only the Name column.
        /// </summary>
        public override ushort GetFeedbackType(string feedbackTypeName)
        {
            InputValidator.ValidateText(feedbackTypeName);

            ushort useType = 0;

            string Executestring = string.Format("SELECT ID\r\n                                                    FROM {0}\r\n                                                    WHERE (Name = '{1}')", TableString, feedbackTypeName.Replace("'", "''"));
            bool gotResults = Query.ExecuteReadTransaction(Executestring,
                reader =>
                    {
                        try
                        {
                            useType = Convert.ToUInt16(reader[0]);
                        }
                        catch (InvalidDataException inEx)
                        {
                            throw new InvalidDataException(string.Format("Query results were different from what was expected when executing {0}", "GetFeedbackType"), inEx);
                        }
                    });

            if (!gotResults)
                throw new InvalidDataException(string.Format("Got empty query results when executing {0}", "GetFeedbackType"));

            return useType;
        }

        /// <summary>
        /// Falls back to the base Name query, so both name lookups return the same value for
        /// Sercos.
        /// </summary>
        public override string GetFeedbackTypeExtendedName(ushort feedbackType)
        {
            return GetFeedbackTypeName(feedbackType);
        }
    }
}
