using System;

namespace DM.Library
{
    /// <summary>
    /// Raised by the script engine for each line a running script logs.
    /// </summary>
    public delegate void LogMessageHandler(object sender, ScriptLogMessageArgs e);

    public class ScriptLogMessageArgs : EventArgs
    {
        public ScriptLogMessageArgs(ScriptLogMessage logEntry)
        {
            LogEntry = logEntry;
        }

        public ScriptLogMessage LogEntry { get; private set; }
    }

    /// <summary>
    /// One line a script logged: its level ("Info" or "Error") and text.
    /// </summary>
    public class ScriptLogMessage
    {
        public string LogLevel { get; set; }
        public string LogMessage { get; set; }
    }
}
