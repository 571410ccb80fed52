using DM.Library.DataAccess;

namespace DM.Library.Domain.Configuration
{
    /// <summary>
    /// Where a project's service runs and how its script database is reached.
    /// </summary>
    public class ServerConnection
    {
        /// <summary>URL of the dispatch service.</summary>
        public string AilNode { get; set; }
        public string AilConnectionString { get; set; }
        public string SchemaUser { get; set; }
        public DbHelper.DatabaseConnectionTypeEnum ConnectionType { get; set; }

        public string GetConnectionString()
        {
            return AilConnectionString;
        }

        public string GetProviderName()
        {
            return DbHelper.GetProviderName(ConnectionType);
        }
    }
}
