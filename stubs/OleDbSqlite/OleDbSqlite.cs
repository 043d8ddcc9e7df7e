// Stand-in for the Jet OLE DB provider that MotionDatabaseInterface reaches through
// DbProviderFactories.GetFactory("System.Data.OleDb") with "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=...;Mode=...".
// Jet can't be had here: registered under the invariant name "System.Data.OleDb" by Register() at a program's start,
// this provider opens the file the Jet connection string names as an SQLite database and runs the
// given SQL there. Backslashes in the path are read as directory separators, Mode=Read opens it read-only, and a
// missing file fails to open as it does under Jet.
using System.Data;
using System.Data.Common;
using System.Data.SQLite;
using System.IO;
using System.Reflection;

namespace OleDbSqlite
{
    public sealed class OleDbSqliteFactory : DbProviderFactory
    {
        public static readonly OleDbSqliteFactory Instance = new OleDbSqliteFactory();

        /// <summary>
        /// Points the "System.Data.OleDb" entry of the provider table at this factory. net48 has no registration
        /// call, and Mono keeps its own OleDb entry over an app.config entry of the same name.
        /// </summary>
        public static void Register()
        {
            var table = (DataTable)typeof(DbProviderFactories)
                .GetMethod("GetProviderTable", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            var row = table.Rows.Find("System.Data.OleDb");
            var values = row.ItemArray;
            values[table.Columns["AssemblyQualifiedName"].Ordinal] = typeof(OleDbSqliteFactory).AssemblyQualifiedName;
            table.Rows.Remove(row);
            table.Rows.Add(values);
        }

        public override DbCommand CreateCommand() => new JetCommand();

        public override DbConnection CreateConnection() => new JetConnection();
    }

    public sealed class JetConnection : DbConnection
    {
        private string connectionString;

        internal SQLiteConnection Inner { get; } = new SQLiteConnection();

        public override string ConnectionString
        {
            get => connectionString;
            set
            {
                connectionString = value;
                var jet = new DbConnectionStringBuilder { ConnectionString = value };
                var mode = jet.TryGetValue("Mode", out object m) ? (string)m : "";
                Inner.ConnectionString = new SQLiteConnectionStringBuilder
                {
                    DataSource = ((string)jet["Data Source"]).Replace('\\', Path.DirectorySeparatorChar),
                    FailIfMissing = true,
                    ReadOnly = string.Equals(mode, "Read", System.StringComparison.OrdinalIgnoreCase),
                }.ConnectionString;
            }
        }

        public override string Database => Inner.Database;
        public override string DataSource => Inner.DataSource;
        public override string ServerVersion => Inner.ServerVersion;
        public override ConnectionState State => Inner.State;

        public override void ChangeDatabase(string databaseName) => Inner.ChangeDatabase(databaseName);
        public override void Open() => Inner.Open();
        public override void Close() => Inner.Close();
        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) => Inner.BeginTransaction(isolationLevel);
        protected override DbCommand CreateDbCommand() => new JetCommand { Connection = this };
    }

    public sealed class JetCommand : DbCommand
    {
        private readonly SQLiteCommand inner = new SQLiteCommand();
        private JetConnection connection;

        public override string CommandText { get => inner.CommandText; set => inner.CommandText = value; }
        public override int CommandTimeout { get => inner.CommandTimeout; set => inner.CommandTimeout = value; }
        public override CommandType CommandType { get => inner.CommandType; set => inner.CommandType = value; }
        public override UpdateRowSource UpdatedRowSource { get => inner.UpdatedRowSource; set => inner.UpdatedRowSource = value; }
        public override bool DesignTimeVisible { get => inner.DesignTimeVisible; set => inner.DesignTimeVisible = value; }

        protected override DbConnection DbConnection
        {
            get => connection;
            set { connection = (JetConnection)value; inner.Connection = connection?.Inner; }
        }

        protected override DbParameterCollection DbParameterCollection => inner.Parameters;
        protected override DbTransaction DbTransaction { get => inner.Transaction; set => inner.Transaction = (SQLiteTransaction)value; }

        public override void Cancel() => inner.Cancel();
        public override int ExecuteNonQuery() => inner.ExecuteNonQuery();
        public override object ExecuteScalar() => inner.ExecuteScalar();
        public override void Prepare() => inner.Prepare();
        protected override DbParameter CreateDbParameter() => inner.CreateParameter();
        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) => inner.ExecuteReader(behavior);
    }
}
