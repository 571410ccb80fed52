using System;
using System.Configuration;
using System.Data.Common;

namespace DM.Library.DataAccess
{
    public static class SqlCommandFactory
    {
        /// <summary>
        /// Opens the named connection string as the configuration file holds it now (a fresh read
        /// each call, so settings saved by the project selection are seen).
        /// </summary>
        public static Database GetDatabase(string connectionStringName)
        {
            Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            ConnectionStringSettings setting = config.ConnectionStrings.ConnectionStrings[connectionStringName];
            KeyValueConfigurationElement schemaUser = config.AppSettings.Settings["SchemaUser"];

            DbHelper.DatabaseConnectionTypeEnum type = DbHelper.DatabaseConnectionTypeEnum.SqlServer;
            foreach (DbHelper.DatabaseConnectionTypeEnum t in Enum.GetValues(typeof(DbHelper.DatabaseConnectionTypeEnum)))
            {
                if (string.Equals(DbHelper.GetProviderName(t), setting.ProviderName, StringComparison.OrdinalIgnoreCase))
                {
                    type = t;
                }
            }

            DbConnection connection = DbHelper.GetConnection(setting.ConnectionString, type);
            connection.Open();
            return new Database(connection, type, schemaUser == null ? null : schemaUser.Value);
        }

        public static object ExecuteScalerCommand(Database database, string query)
        {
            using (DbCommand command = CreateCommand(database, query))
            {
                return command.ExecuteScalar();
            }
        }

        /// <summary>
        /// A command for the query (schema placeholder resolved) with parameters given as
        /// name, value pairs: "@id", 5, "@name", "x". A null value is stored as NULL.
        /// </summary>
        internal static DbCommand CreateCommand(Database database, string query, params object[] nameValuePairs)
        {
            DbCommand command = database.Connection.CreateCommand();
            command.CommandText = DbHelper.ParseParameters(query, database);
            for (int i = 0; i < nameValuePairs.Length; i += 2)
            {
                DbParameter parameter = command.CreateParameter();
                parameter.ParameterName = (string)nameValuePairs[i];
                parameter.Value = nameValuePairs[i + 1] ?? DBNull.Value;
                command.Parameters.Add(parameter);
            }
            return command;
        }

        internal static int ExecuteNonQuery(Database database, string query, params object[] nameValuePairs)
        {
            using (DbCommand command = CreateCommand(database, query, nameValuePairs))
            {
                return command.ExecuteNonQuery();
            }
        }

        internal static object ExecuteScalar(Database database, string query, params object[] nameValuePairs)
        {
            using (DbCommand command = CreateCommand(database, query, nameValuePairs))
            {
                return command.ExecuteScalar();
            }
        }

        /// <summary>
        /// Runs an INSERT and returns the identity it made (SELECT @@IDENTITY on the same connection).
        /// </summary>
        internal static long Insert(Database database, string query, params object[] nameValuePairs)
        {
            ExecuteNonQuery(database, query, nameValuePairs);
            return Convert.ToInt64(ExecuteScalar(database, "SELECT @@IDENTITY"));
        }
    }
}
