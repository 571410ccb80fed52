using System;
using System.Data.Common;

namespace DM.Library.DataAccess
{
    /// <summary>
    /// An open connection to a configured database, with its kind and schema user.
    /// </summary>
    public class Database : IDisposable
    {
        public Database(DbConnection connection, DbHelper.DatabaseConnectionTypeEnum connectionType, string schemaUser)
        {
            Connection = connection;
            ConnectionType = connectionType;
            SchemaUser = schemaUser;
        }

        public DbConnection Connection { get; private set; }
        public DbHelper.DatabaseConnectionTypeEnum ConnectionType { get; private set; }
        public string SchemaUser { get; private set; }

        public void Dispose()
        {
            Connection.Dispose();
        }
    }
}
