// Stand-in for Microsoft SQL Server Compact's System.Data.SqlServerCe (Windows-only): a connection
// and command that hand the work to SQLite through Mono.Data.Sqlite. The database file named by
// the CE connection string's Data Source is opened as an SQLite file; CE-only keys are ignored.
using System.Data;
using System.Data.Common;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeConnection : DbConnection
    {
        private readonly SqliteConnection _inner = new SqliteConnection();
        private string _connectionString;

        public SqlCeConnection()
        {
        }

        public SqlCeConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        /// <summary>The CE connection string; only its Data Source is used.</summary>
        public override string ConnectionString
        {
            get { return _connectionString; }
            set
            {
                _connectionString = value;
                var ce = new DbConnectionStringBuilder { ConnectionString = value ?? "" };
                object path;
                ce.TryGetValue("Data Source", out path);
                // Like CE, a missing database file is an error rather than a new empty database.
                var lite = new DbConnectionStringBuilder();
                lite["Data Source"] = Convert.ToString(path).Replace('\\', '/');
                lite["Version"] = 3;
                lite["FailIfMissing"] = true;
                _inner.ConnectionString = lite.ConnectionString;
            }
        }

        public override string Database
        {
            get { return _inner.Database; }
        }

        public override string DataSource
        {
            get { return _inner.DataSource; }
        }

        public override string ServerVersion
        {
            // Reports the SQLite library's version, not a SQL Server Compact version as the real
            // class does.
            get { return _inner.ServerVersion; }
        }

        public override ConnectionState State
        {
            get { return _inner.State; }
        }

        public override void Open()
        {
            _inner.Open();
        }

        public override void Close()
        {
            _inner.Close();
        }

        public override void ChangeDatabase(string databaseName)
        {
            _inner.ChangeDatabase(databaseName);
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            return _inner.BeginTransaction(isolationLevel);
        }

        protected override DbCommand CreateDbCommand()
        {
            return new SqlCeCommand(this, _inner.CreateCommand());
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _inner.Dispose();
            }
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// A command on an SqlCeConnection; T-SQL's @@IDENTITY becomes SQLite's last_insert_rowid().
    /// </summary>
    public sealed class SqlCeCommand : DbCommand
    {
        private readonly SqlCeConnection _connection;
        private readonly SqliteCommand _inner;

        internal SqlCeCommand(SqlCeConnection connection, SqliteCommand inner)
        {
            _connection = connection;
            _inner = inner;
        }

        public override string CommandText
        {
            get { return _inner.CommandText; }
            set { _inner.CommandText = value == null ? null : Regex.Replace(value, "@@IDENTITY", "last_insert_rowid()", RegexOptions.IgnoreCase); }
        }

        public override int CommandTimeout
        {
            get { return _inner.CommandTimeout; }
            set { _inner.CommandTimeout = value; }
        }

        public override CommandType CommandType
        {
            get { return _inner.CommandType; }
            set { _inner.CommandType = value; }
        }

        public override UpdateRowSource UpdatedRowSource
        {
            get { return _inner.UpdatedRowSource; }
            set { _inner.UpdatedRowSource = value; }
        }

        public override bool DesignTimeVisible { get; set; }

        protected override DbConnection DbConnection
        {
            get { return _connection; }
            // Setting a command's connection throws in this stub, while the real SqlCeCommand lets
            // its Connection be assigned.
            set { throw new NotSupportedException(); }
        }

        protected override DbParameterCollection DbParameterCollection
        {
            get { return _inner.Parameters; }
        }

        protected override DbTransaction DbTransaction
        {
            get { return _inner.Transaction; }
            set { _inner.Transaction = (SqliteTransaction)value; }
        }

        public override void Cancel()
        {
            _inner.Cancel();
        }

        public override void Prepare()
        {
            _inner.Prepare();
        }

        protected override DbParameter CreateDbParameter()
        {
            return _inner.CreateParameter();
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            return _inner.ExecuteReader(behavior);
        }

        /// <summary>
        /// SQLite runs every statement of a multi-statement text here, while SQL Server Compact
        /// runs one statement per command.
        /// </summary>
        public override int ExecuteNonQuery()
        {
            return _inner.ExecuteNonQuery();
        }

        public override object ExecuteScalar()
        {
            return _inner.ExecuteScalar();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _inner.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
