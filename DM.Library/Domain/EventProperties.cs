using System.Collections.Generic;
using System.ComponentModel;

namespace DM.Library.Domain
{
    /// <summary>
    /// The settings every script's Configuration holds; the property dialog edits one of the
    /// subclasses below, chosen by the script's kind.
    /// </summary>
    public class EventProperties
    {
        public EventProperties()
        {
            Language = ScriptLanguageEnum.CSharp;
            AdditionalReferences = new List<string>();
        }

        [Description("Language the script is written in.")]
        public ScriptLanguageEnum Language { get; set; }

        [Description("Assemblies the script references beyond the defaults (file names or paths).")]
        public List<string> AdditionalReferences { get; set; }
    }

    public class DispatchMessageProperties : EventProperties
    {
    }

    public class EndpointProperties : EventProperties
    {
    }

    public class TaskScriptProperties : EventProperties
    {
        public bool ExecuteOnStartup { get; set; }
        public bool RunTaskAtIntervalOnly { get; set; }
        public int IntervalInSeconds { get; set; }
    }
}
