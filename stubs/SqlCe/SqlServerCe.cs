// Stand-in for SQL Server Compact 4.0 (System.Data.SqlServerCe): the engine is not served and is
// Windows-native. Only the members RenvaLin's SqlCEHelper calls; every one that would reach the
// engine throws SqlCeException saying the engine is not there.
using System;
using System.Data;
using System.Data.Common;

namespace System.Data.SqlServerCe
{
    public class SqlCeException : DbException
    {
        public SqlCeException() : base("SQL Server Compact is not installed on this machine") { }
    }

    public class SqlCeConnection
    {
        public SqlCeConnection(string connectionString) { }
        public SqlCeCommand CreateCommand() { return new SqlCeCommand(); }
        public void Open() { throw new SqlCeException(); }
        public SqlCeTransaction BeginTransaction(IsolationLevel isolationLevel) { throw new SqlCeException(); }
        public DataTable GetSchema(string collectionName) { throw new SqlCeException(); }
        public void Close() { }
    }

    public class SqlCeCommand : IDisposable
    {
        public string CommandText { get; set; }
        public SqlCeTransaction Transaction { get; set; }
        public SqlCeDataReader ExecuteReader() { throw new SqlCeException(); }
        public void Dispose() { }
    }

    public class SqlCeTransaction { }

    public class SqlCeDataReader : IDisposable
    {
        public void Dispose() { }
    }

    public class SqlCeDataAdapter
    {
        public SqlCeDataAdapter(string selectCommandText, SqlCeConnection connection) { }
        public int Fill(DataTable dataTable) { throw new SqlCeException(); }
    }
}
