using System;

namespace DM.Library.Domain
{
    /// <summary>
    /// One stored version of a script.
    /// </summary>
    public class DispatchMessageScript
    {
        public long Id { get; set; }
        public long DispatchMessageTypeId { get; set; }
        public int Version { get; set; }
        public string Script { get; set; }
        public DateTime CreateTime { get; set; }
        public int IsActive { get; set; }
    }
}
