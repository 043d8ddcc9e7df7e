/*
 * Opens a SQL Server CE database file and exposes reads over that one connection: ad hoc queries,
 * whole-table reads into a DataTable, and schema listings of tables and columns.
 * GetColumnDefinition produces column lists sorted by ordinal position, which is the order
 * FormatCreateSentence expects. The same order lets each row from ReadFullTable be passed to
 * FormatInsertSentence, which writes values by position. Callers should check GetOpenDBStatus
 * first, because a failed open leaves the connection null or unopened, and every other method then
 * fails.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlServerCe;
using System.IO;
using System.Data;
using GalveFen;
using System.Diagnostics;

namespace RenvaLin
{
    /// <summary>
    /// Holds one row of the connection's "Columns" schema. ColumnPosition stays -1 until it is
    /// filled from ORDINAL_POSITION.
    /// </summary>
    internal class ColumnDefinition
    {          
        public String ColumnName;       
        public String ColumnType;    
        /// <summary>
        /// This holds the text of CHARACTER_MAXIMUM_LENGTH. A DBNull length, as for numeric
        /// columns, becomes "", and FormatCreateSentence checks for that value.
        /// </summary>
        public String ColumnLength;      
        public int ColumnPosition = -1;
    }
    internal class SqlCEHelper
    {

        private SqlCeConnection sqlConnection;
        private SqlCeCommand sqlCommand;
        private SqlCeDataReader dbReader;
        private SqlCeTransaction sqlTransaction;
        /// <summary>
        /// This is true only after one of the two open attempts in the constructor succeeds. A
        /// missing file leaves it false without trying a connection.
        /// </summary>
        private bool isDBFileOpen;

        public bool GetOpenDBStatus()
        {
            return isDBFileOpen;
        }

        public SqlCEHelper(String dbFile)
        {
            if (!File.Exists(dbFile))
            {
                isDBFileOpen = false;
                return;
            }

            try
            {
                String connectionString = String.Format("Data Source={0};password=;FLUSH INTERVAL=1", dbFile);
                sqlConnection = new SqlCeConnection(connectionString);
                sqlCommand = sqlConnection.CreateCommand();

                sqlConnection.Open();

                // Only the command created here gets this transaction. Commands made later by
                // ExecuteQuery are not attached to it.
                sqlTransaction = sqlConnection.BeginTransaction(IsolationLevel.ReadCommitted);
                sqlCommand.Transaction = sqlTransaction;

            }
            catch (SqlCeException ex)
            {
                Trace.WriteLine(string.Format("Exception when open file \"{0}\" - \"{1}\" - {2}", dbFile, ex.Message, DateTime.Now.ToString()));

                // Try to open again
                // The Exclusive setting of the database file
                // may influence the Edit(Open) operation of database file
                try
                {
                    // The retry uses the connection string from DBAccess.ccs and opens without
                    // starting a transaction, so sqlTransaction stays null on this path.
                    sqlConnection = new SqlCeConnection(DBAccess.ccs(dbFile));
                    sqlCommand = sqlConnection.CreateCommand();
                    sqlConnection.Open();
                }
                catch (SqlCeException)
                {
                    isDBFileOpen = false;
                    return;
                }
            }
            isDBFileOpen = true;
        }
        
        /// <summary>
        /// The reader is also kept in dbReader, so CloseConnection can dispose of it. Each call
        /// replaces the command and reader fields, and the earlier ones are not disposed here.
        /// </summary>
        public SqlCeDataReader ExecuteQuery(String queryString)
        {
            try
            {
                // A new command is created on each call, so it runs outside the constructor's
                // transaction. On failure null is returned.
                sqlCommand = sqlConnection.CreateCommand();
                sqlCommand.CommandText = queryString;          
                dbReader = sqlCommand.ExecuteReader();
            }
            catch (Exception e)
            {
                Trace.WriteLine(e.ToString());
                dbReader = null;
            }

            return dbReader;
        }

        /// <summary>
        /// The command and reader are disposed before the connection is closed. All three fields
        /// end as null, so any later call will fail until a new helper is made.
        /// </summary>
        public void CloseConnection()
        {
            if (sqlCommand != null)
            {
                sqlCommand.Dispose();
            }
            sqlCommand = null;
            if (dbReader != null)
            {
                dbReader.Dispose();
            }
            dbReader = null;
            if (sqlConnection != null)
            {
                sqlConnection.Close();
            }
            sqlConnection = null;
        }

        public DataTable ReadFullTable(String tableName)
        {
            DataTable table = new DataTable();
            // The table name is put into the SQL text exactly as given.
            String query_string = "SELECT * FROM " + tableName;

            try
            {
                SqlCeDataAdapter sda = new SqlCeDataAdapter(query_string, sqlConnection);
                // On failure the exception is traced and passed on to the caller.
                sda.Fill(table);
            }
            
            catch (Exception e)
            {
                Trace.WriteLine(e.ToString());
                throw;
            }
            return table;
        }

        public List<String> GetTableName()
        {
            List<String> tables = new List<String>();
            DataRowCollection drc = sqlConnection.GetSchema("Tables").Rows;
            foreach (DataRow dr in drc)
            {
                // Only schema rows whose TABLE_TYPE contains "TABLE" are kept.
                if (((string)dr["TABLE_TYPE"]).Contains("TABLE"))
                {
                    tables.Add(dr["TABLE_NAME"].ToString());
                }
            }
            return tables;
        }

        public void GetColumnDefinition(String tableName, out List<ColumnDefinition> colnames)
        {
            colnames = new List<ColumnDefinition>();

            // The schema holds the columns of every table, so each call scans all of them.
            DataRowCollection drc = sqlConnection.GetSchema("Columns").Rows;
            
            foreach (DataRow dr in drc)
            {
                // Only columns of the table with exactly this name are selected.
                if (((string)dr["TABLE_NAME"]).Equals(tableName))
                {
                    ColumnDefinition cDefinition = new ColumnDefinition();

                    cDefinition.ColumnName = dr["COLUMN_NAME"].ToString();
                    cDefinition.ColumnType = dr["DATA_TYPE"].ToString();
                    cDefinition.ColumnLength = dr["CHARACTER_MAXIMUM_LENGTH"].ToString();                    
                    cDefinition.ColumnPosition = int.Parse(dr["ORDINAL_POSITION"].ToString());                    

                    colnames.Add(cDefinition);
                }
            }

            // This sorts by ordinal position. For example, columns reported in positions 3, 1, 2
            // come out as 1, 2, 3.
            colnames = colnames.OrderBy(i => i.ColumnPosition).ToList(); 
        }

        /// <summary>
        /// The first column becomes the primary key, and colnames must not be empty. For example,
        /// PortItem with (ID, int, "") and (Name, nvarchar, "100") gives "CREATE TABLE PortItem(ID
        /// INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,Name nvarchar(100))". "int" is mapped to
        /// INTEGER only for this first column.
        /// </summary>
        public String FormatCreateSentence(String tablename, List <ColumnDefinition> colnames)
        {
            String sentence = "CREATE TABLE " + tablename + "(";

            sentence += colnames[0].ColumnName + " ";
            if (colnames[0].ColumnType.Equals("int"))
            {
                sentence += "INTEGER";
            }
            else
            {
                sentence += colnames[0].ColumnType;
            }

            
            if (colnames[0].ColumnLength != "")
            {
                sentence += "(" + colnames[0].ColumnLength + ")";
            }
            sentence += " PRIMARY KEY";
            // Only these listed tables get an auto-incrementing key. All other tables keep a plain
            // primary key.
            if (tablename.Equals("CategoryItem")
                || tablename.Equals("ClassMapping")
                || tablename.Equals("DNetVersionItem")
                || tablename.Equals("ExternalID")
                || tablename.Equals("PortItem")
                || tablename.Equals("ProductLocalName")
                || tablename.Equals("ProductType"))
            {
                sentence += " AUTOINCREMENT";
            }            
            sentence += " NOT NULL";
           
            for (int i = 1; i < colnames.Count; i++)
            {
                sentence += ",";
                sentence += colnames[i].ColumnName + " " + colnames[i].ColumnType;
                if (colnames[i].ColumnLength != "")
                {
                    sentence += "(" + colnames[i].ColumnLength + ")";
                }
            }
            
            sentence += ")";

            return sentence;
        }

        /// <summary>
        /// No column names are written, so the row values must be in the table's column order. For
        /// example, a row (5, DBNull, "it's") becomes "INSERT INTO T VALUES ('5', null, 'it''s')".
        /// </summary>
        public String FormatInsertSentence(String tablename, DataRow values)
        {
            String sentence = "INSERT INTO " + tablename + " VALUES (" + SqlNUll(values[0]); // the first value

            for (int i = 1; i < values.ItemArray.Length; i++)
            {
                sentence += ", " + SqlNUll(values[i]);
            }

            sentence += ")";

            return sentence;
        }

        /// <summary>
        /// Any value whose text is empty becomes the SQL keyword null; this includes DBNull and the
        /// empty string. Every other value is quoted as text, with single quotes doubled.
        /// </summary>
        public String SqlNUll(object obj)
        {
            if (obj.ToString().Equals(""))
                return "null";
            else
                return "'" + obj.ToString().Replace("\'", "\'\'") + "'";
        }

    }
}
