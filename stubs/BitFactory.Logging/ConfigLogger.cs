// Stand-in for the configured logger of the third-party logging library: entries go to System.Diagnostics.Trace.
using System;
using System.Diagnostics;

namespace BitFactory.Logging
{
    /// <summary>
    /// The application's logger; writes entries to <see cref="Trace"/> like the editor's other diagnostics.
    /// </summary>
    public class ConfigLogger
    {
        public static ConfigLogger Instance { get; } = new ConfigLogger();

        public void LogCritical(string category, Exception ex)
        {
            Trace.WriteLine("CRITICAL " + ex, category);
        }
    }
}
