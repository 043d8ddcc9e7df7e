/*
 * Runs reads against one static Database instance that every Query shares. Creating a Query opens
 * that connection and disposing it closes it. ExecuteReadTransaction therefore brackets a single
 * read in a using block, while ExecuteConnectedRead runs against a Query the caller already holds
 * open. Both pass only the first row to a caller-supplied delegate and report whether a row
 * existed.
 */
using System;
using System.Data;
using System.IO;
namespace MotionDatabaseInterface
{
    class Query : IDisposable
    {
        public delegate void WorkMethod(IDataReader reader);
        private static Database _Database = new Database();

        private bool _isDisposed = false;

        public Query()
        {
            _Database.OpenConnection();
        }

        public void Dispose()
        {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!this._isDisposed)
            {
                if (disposing)
                {
                    _Database.CloseConnection();
                }
            }

            this._isDisposed = true;
        }

        ~Query()
        {
            this.Dispose(false);
        }

        public IDataReader ExecuteRead(string queryText)
        {
            InputValidator.ValidateText(queryText);
            return _Database.ExecuteRead(queryText);
        }

        public static bool ExecuteReadTransaction(string queryText, WorkMethod workMethod)
        {
            InputValidator.ValidateText(queryText);
            InputValidator.ValidateReference(workMethod);

            bool result = false;
            using (var conn = new Query())
            {
                result = ExecuteConnectedRead(conn, queryText, workMethod);
            }

            return result;
        }

        public static bool ExecuteConnectedRead(Query query, string queryText, WorkMethod workMethod)
        {
            InputValidator.ValidateText(queryText);
            InputValidator.ValidateReference(workMethod);
            InputValidator.ValidateReference(query);

            IDataReader reader = query.ExecuteRead(queryText);
            bool result = false;

            try
            {
                // Only the first row is read and later rows are ignored; a false result with no
                // delegate call means the query matched nothing.
                if (reader.Read())
                {
                    workMethod(reader);
                    result = true;
                }
            }
            catch (IndexOutOfRangeException e)
            {
                // A column name missing from the result, a DBNull or wrongly typed value, or a
                // null touched inside the delegate comes out as System.IO.InvalidDataException
                // with a matching message; other exception types pass through unchanged.
                throw new InvalidDataException(ProjectStrings.QUERY_INDEX_INVALID, e);
            }
            catch (InvalidCastException e)
            {
                throw new InvalidDataException(ProjectStrings.QUERY_CAST_INVALID, e);
            }
            catch (NullReferenceException e)
            {
                throw new InvalidDataException(ProjectStrings.QUERY_VALUE_NULL, e);
            }
            finally
            {
                // Closing in finally frees the reader even when the delegate throws, before the
                // wrapped exception leaves.
                reader.Close();
            }
            return result;
        }
    }
}
