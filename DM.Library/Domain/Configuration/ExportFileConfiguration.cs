using System.Collections.Generic;

namespace DM.Library.Domain.Configuration
{
    /// <summary>
    /// The JSON file that Export writes and Import reads: scripts with their packages.
    /// </summary>
    public class ExportFileConfiguration
    {
        public ExportFileConfiguration()
        {
            MessageTypes = new List<DispatchMessageType>();
            Packages = new List<Package>();
        }

        public List<DispatchMessageType> MessageTypes { get; set; }
        public List<Package> Packages { get; set; }
    }
}
