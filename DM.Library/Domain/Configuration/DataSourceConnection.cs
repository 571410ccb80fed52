/*
 * Holds a connection string's name, text and provider, and converts to and from
 * ConnectionStringSettings field for field. ToString returns the name, so lists show it.
 */
using System.Configuration;

namespace DM.Library.Domain.Configuration
{
    /// <summary>
    /// A named connection string that scripts use.
    /// </summary>
    public class DataSourceConnection
    {
        public string Name { get; set; }
        public string ConnectionString { get; set; }
        public string ProviderName { get; set; }

        public ConnectionStringSettings GetConnectionStringSetting()
        {
            return new ConnectionStringSettings(Name, ConnectionString, ProviderName);
        }

        /// <summary>
        /// Copies all three fields, replacing the current values.
        /// </summary>
        public void SetConnectionString(ConnectionStringSettings setting)
        {
            Name = setting.Name;
            ConnectionString = setting.ConnectionString;
            ProviderName = setting.ProviderName;
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
