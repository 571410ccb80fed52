using System.Collections.Generic;

namespace DM.Library.Domain.Configuration
{
    /// <summary>
    /// A message queue the scripts can use: its alias, client and server classes and parameters.
    /// </summary>
    public class QueueConnection
    {
        public QueueConnection()
        {
            Parameters = new List<QueueConnectionParameter>();
        }

        public string Name { get; set; }
        public string ClientClass { get; set; }
        public string ServerClass { get; set; }
        public List<QueueConnectionParameter> Parameters { get; set; }

        public override string ToString()
        {
            return Name;
        }
    }

    public class QueueConnectionParameter
    {
        public string Name { get; set; }
        public string Value { get; set; }
    }
}
