using DM.Library.Domain;

namespace DM.Library.Scripting
{
    /// <summary>
    /// What a running script is given as <c>ctx</c>: its input and the log that reaches the
    /// editor's output through <see cref="ScriptEngine.LogMessageEvent"/>.
    /// </summary>
    public class ScriptContext
    {
        /// <summary>The message's data (event scripts) or what was posted (endpoint scripts).</summary>
        public string Data { get; set; }
        /// <summary>The message an event script runs for; null for other scripts.</summary>
        public DispatchMessage Message { get; set; }
        /// <summary>The user who called an endpoint script.</summary>
        public string User { get; set; }

        public void Log(string message)
        {
            ScriptEngine.RaiseLogMessage(this, "Info", message);
        }

        public void LogError(string message)
        {
            ScriptEngine.RaiseLogMessage(this, "Error", message);
        }
    }
}
