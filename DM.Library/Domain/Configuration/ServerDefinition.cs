using System.Collections.Generic;

namespace DM.Library.Domain.Configuration
{
    /// <summary>
    /// A project: the server that holds its scripts and the settings the editor applies for it.
    /// </summary>
    public class ServerDefinition
    {
        public ServerDefinition()
        {
            Connection = new ServerConnection();
            ConnectionStrings = new List<DataSourceConnection>();
            QueueConnections = new List<QueueConnection>();
        }

        public string Name { get; set; }
        public ServerConnection Connection { get; set; }
        /// <summary>Comma-separated folders searched for assemblies.</summary>
        public string DynamicFoldersString { get; set; }
        /// <summary>Comma-separated assembly files or names.</summary>
        public string DynamicDLLString { get; set; }
        /// <summary>Comma-separated namespaces the script headers import.</summary>
        public string ScriptNamespaces { get; set; }
        public List<DataSourceConnection> ConnectionStrings { get; set; }
        public List<QueueConnection> QueueConnections { get; set; }

        public override string ToString()
        {
            return Name;
        }
    }
}
