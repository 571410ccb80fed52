/*
 * Maps the three supported database kinds to their ADO.NET provider names and connection classes,
 * and rewrites SQL text for the kind and schema user of a Database. SqlCommandFactory.GetDatabase
 * matches the configured provider name against GetProviderName to choose the kind, then opens the
 * connection that GetConnection returns. CreateCommand passes every query through ParseParameters.
 */
using System.Data.Common;
using System.Data.OracleClient;
using System.Data.SqlClient;
using System.Data.SqlServerCe;

namespace DM.Library.DataAccess
{
    public static partial class DbHelper
    {
        public enum DatabaseConnectionTypeEnum
        {
            SqlServer,
            SqlServerCompact,
            Oracle
        }

        public static string GetProviderName(DatabaseConnectionTypeEnum type)
        {
            switch (type)
            {
                case DatabaseConnectionTypeEnum.SqlServerCompact:
                    return "System.Data.SqlServerCe.4.0";
                case DatabaseConnectionTypeEnum.Oracle:
                    return "System.Data.OracleClient";
                // This branch covers SqlServer and any other value, so SQL Server is also the
                // fallback.
                default:
                    return "System.Data.SqlClient";
            }
        }

        /// <summary>
        /// An unopened connection of the given kind.
        /// </summary>
        public static DbConnection GetConnection(string connectionString, DatabaseConnectionTypeEnum type)
        {
            switch (type)
            {
                case DatabaseConnectionTypeEnum.SqlServerCompact:
                    return new SqlCeConnection(connectionString);
                case DatabaseConnectionTypeEnum.Oracle:
                    return new OracleConnection(connectionString);
                default:
                    return new SqlConnection(connectionString);
            }
        }

        /// <summary>
        /// Puts the database's schema user in place of #_Schema_User_#. SQL Server Compact has no
        /// schemas, so there the [#_Schema_User_#]. qualifier is removed.
        /// </summary>
        public static string ParseParameters(string query, Database database)
        {
            // For "[#_Schema_User_#].[Package]" with schema user dbo, the result is
            // "[dbo].[Package]"; on SQL Server Compact it is "[Package]".
            if (database.ConnectionType == DatabaseConnectionTypeEnum.SqlServerCompact)
            {
                return query.Replace("[" + SchemaUserPlaceholder + "].", "");
            }
            return query.Replace(SchemaUserPlaceholder, database.SchemaUser);
        }

        private const string SchemaUserPlaceholder = "#_Schema_User_#";
    }
}
