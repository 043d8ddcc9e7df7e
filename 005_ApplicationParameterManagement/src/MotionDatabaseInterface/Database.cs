using System;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.IO;



namespace MotionDatabaseInterface
{
    /// <summary>
    /// This private database object is used in all requests for information concerning drives, motors, feedback, or resolver devices stored in the database and is shared between the object model dependent classes.
    /// First, the object copies the database from the read-only directory into a read/write directory before opening a connection with it, in order to insure full database functionality.
    /// The object then manages a connection object to operate queries on the database.
    /// Finally, when the queries are finished, the object disconnects the database and removes the copy of the database from the read/write directory.
    /// This insures that the database is not locked by the application.
    /// </summary>
    internal class Database
    {
        /// <summary>
        /// General behind the scenes object used to carry out the connection and queries with the database.
        /// </summary>
        private IDbCommand _Command;

        /// <summary>
        /// Basic constructor method which constructs the appropriat basic objects to perform database queries.
        /// </summary>
        public Database()
        {
            //use the OLE DB provider as the connection type
            DbProviderFactory factory = DbProviderFactories.GetFactory("System.Data.OleDb");
            //interface over the intrinsic command object which performs a majority of the actions on databases
            _Command = factory.CreateCommand();
            //generic for OleDbCommand.Connection = OleDbConnection
            _Command.Connection = factory.CreateConnection();

            //FYI: command is not identical to connection, its more of the interface
            //Connection semantically represents the connection on the side of the database, while Command represents the connection on the side of the caller

            //use one of the command types (text, procedure, table direct)
            _Command.CommandType = CommandType.Text;

            _Command.Connection.ConnectionString = ProjectStrings.GetConnectionString();
            
        }

        /// <summary>
        /// Connects the <c>Database</c> object to the BRARETEC database instance.
        /// </summary>
        /// <exception cref="DatabaseNotFoundException">Thrown if the database could not be attached</exception>		
        public void OpenConnection()
        {
            try
            {
                //the database isn't typically already connected, so make a copy and open it
                if (_Command.Connection.State == ConnectionState.Closed)
                {
                    CopyDatabaseToWriteAccessDirectory();
                    _Command.Connection.Open();
                }
            }
            catch (InvalidOperationException e)
            {
                throw new DatabaseNotFoundException(e.Message, e);
            }
            catch (ArgumentException e)
            {
                throw new DatabaseNotFoundException(e.Message, e);
            }
            catch (System.Data.OleDb.OleDbException e)
            {
                throw new DatabaseNotFoundException(e.Message, e);
            }
            finally
            {
                //if the connection could not be opened, remove the database copy
                if (_Command.Connection.State == ConnectionState.Closed)
                {
                    RemoveDatabaseCopyFromWriteAccessDirectory();
                }
            }
        }
        /// <summary>
        /// Disconnects the <c>Database</c> object from the BRARETEC database instance.
        /// </summary>
        public void CloseConnection()
        {
            if (_Command.Connection.State != ConnectionState.Closed)
            {
                _Command.Connection.Close();
                RemoveDatabaseCopyFromWriteAccessDirectory();
            }
        }

        /// <summary>
        /// Executes a database query.
        /// </summary>
        /// <param name="queryText">Query statement; SQL with some database specific requirements (formatting and table names primarily)</param>
        /// <returns>IDataReader over the records yielded by the query.</returns>
        public IDataReader ExecuteRead(string queryText)
        {
            InputValidator.ValidateText(queryText);

            //make sure the database is opened somewhere in your service
            if (_Command.Connection.State != ConnectionState.Open)
            {
                throw new InvalidOperationException("Database connection not open.");
            }
            //assigns the query text
            _Command.CommandText = queryText;

            //try to execute the query
            try
            {
                return _Command.ExecuteReader();
            }
            catch (OleDbException e)
            {
                throw new DatabaseContentMissingException("Couldn't locate needed database content to perform the query", e);
            }
        }

        /// <summary>
        /// Workhorse code which copies the master database from the executing directory into the read/write directory.
        /// </summary>
        /// <exception cref="DatabaseCopyOperationException">If the database fails to copy from one directory to the other or if any interfacing between the directories halts.</exception>
        private void CopyDatabaseToWriteAccessDirectory()
        {
            string databaseFilePath = ProjectStrings.GetReadOnlyDbPath();
            string destinationFilePath = ProjectStrings.GetWriteAccessDbFilePath();

            try
            {
                //perform the copy
                File.Copy(databaseFilePath, destinationFilePath, true);

                //remove the lock file now that the database has been copied
                string destinationDatabaseLockFile = ProjectStrings.GetWriteAccessDbLockFilePath();
                if (File.Exists(destinationDatabaseLockFile))
                {
                    File.Delete(destinationDatabaseLockFile);
                }
            }
            catch (Exception e)
            {
                throw new DatabaseCopyOperationException("Failed to copy database to the writtable directory.", e);
            }
        }

        /// <summary>
        /// Workhorse code which removes the master database from the read/write directory.
        /// </summary>
        /// <exception cref="DatabaseRemoveOperationException">If the database fails to be removde from the read and write enable directory</exception>
        private static void RemoveDatabaseCopyFromWriteAccessDirectory()
        {
            string destinationFilePath = ProjectStrings.GetWriteAccessDbFilePath();
            try
            {
                if (File.Exists(destinationFilePath))
                {
                    File.Delete(destinationFilePath);
                }
            }
            //return failure if the operation couldn't be completed
            catch (Exception e)
            {
                throw new DatabaseRemoveOperationException("Failed to remove database copy from writtable directory.", e);
            }
        }
    }
}
