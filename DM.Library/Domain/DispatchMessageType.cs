using Newtonsoft.Json;

namespace DM.Library.Domain
{
    /// <summary>
    /// A script of the dispatch service: its definition and the text of its current version.
    /// </summary>
    public class DispatchMessageType
    {
        public long Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        /// <summary>The MessageTypeEnum name: Event, Task, Endpoint, EventModule, TaskModule, EndpointModule.</summary>
        public string MessageType { get; set; }
        public string Script { get; set; }
        /// <summary>JSON of the property-grid object (EventProperties or a subclass).</summary>
        public string Configuration { get; set; }
        public int Version { get; set; }
        /// <summary>1 when this version is the published (production) one.</summary>
        public int IsActive { get; set; }
        public bool Active { get; set; }
        public bool IsSyncMessage { get; set; }
        public long? PackageId { get; set; }
        public long DispatchMessageScriptId { get; set; }

        /// <summary>Result of the last compile; not stored.</summary>
        [JsonIgnore]
        public string CompileErrors { get; set; }

        [JsonIgnore]
        public string AssemblyName
        {
            get { return "DM.Script." + Name; }
        }

        public DispatchMessageType Clone()
        {
            return (DispatchMessageType)MemberwiseClone();
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
