using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Text;
using DM.Library.Domain;
using Newtonsoft.Json;

namespace DM.Library
{
    /// <summary>
    /// The whole source of a script as it is compiled: a generated header, the stored script
    /// (the body the editor shows) and a generated footer.
    /// </summary>
    public class ScriptDefinition
    {
        private const string NL = "\r\n";

        private ScriptDefinition()
        {
        }

        public ScriptLanguageEnum Language { get; private set; }
        public string Header { get; private set; }
        /// <summary>The stored script, exactly as the editor shows and saves it.</summary>
        public string Body { get; private set; }
        public string Footer { get; private set; }
        /// <summary>Assemblies the script's configuration adds to the default references.</summary>
        internal List<string> AdditionalReferences { get; private set; }

        public string Text
        {
            get { return Header + Body + Footer; }
        }

        /// <summary>
        /// Header lines plus one, so that a compiler line maps onto the body as
        /// <c>Line - HeaderLineCount + 1</c>.
        /// </summary>
        public int HeaderLineCount
        {
            get { return Header.Count(c => c == '\n') + 1; }
        }

        public int BodyLineCount
        {
            get { return Body.Count(c => c == '\n') + 1; }
        }

        /// <summary>An event script is the body of <c>void Execute(ScriptContext ctx)</c>.</summary>
        public static ScriptDefinition GetEventScript(DispatchMessageType type)
        {
            return Create(type, "Event script", "EventScript", false, false, "; ctx.Message is the message, ctx.Data its data");
        }

        /// <summary>An endpoint script is the body of <c>object Execute(ScriptContext ctx)</c>.</summary>
        public static ScriptDefinition GetEndpointScript(DispatchMessageType type)
        {
            return Create(type, "Endpoint script", "EndpointScript", false, true, "; ctx.Data is what was posted, ctx.User the caller; return the result");
        }

        /// <summary>A task script is the body of <c>void Execute(ScriptContext ctx)</c>.</summary>
        public static ScriptDefinition GetTaskScript(DispatchMessageType type)
        {
            return Create(type, "Task script", "TaskScript", false, false, "");
        }

        public static ScriptDefinition GetEventModuleScript(DispatchMessageType type)
        {
            return Create(type, "Event module", null, true, false, "");
        }

        public static ScriptDefinition GetTaskModuleScript(DispatchMessageType type)
        {
            return Create(type, "Task module", null, true, false, "");
        }

        public static ScriptDefinition GetEndpointModuleScript(DispatchMessageType type)
        {
            return Create(type, "Endpoint module", null, true, true, "");
        }

        private static ScriptDefinition Create(DispatchMessageType type, string kind, string className, bool module, bool returnsValue, string inputs)
        {
            EventProperties properties = String.IsNullOrEmpty(type.Configuration)
                ? new EventProperties()
                : JsonConvert.DeserializeObject<EventProperties>(type.Configuration);
            var definition = new ScriptDefinition
            {
                Language = properties.Language,
                AdditionalReferences = properties.AdditionalReferences ?? new List<string>(),
                Body = type.Script ?? ""
            };
            bool cs = definition.Language == ScriptLanguageEnum.CSharp;
            var header = new StringBuilder();
            var footer = new StringBuilder(NL);

            // The first line tells the writer what the body is and what the engine calls.
            string signature = cs
                ? (returnsValue ? "object" : "void") + " Execute(ScriptContext ctx)"
                : (returnsValue ? "Function" : "Sub") + " Execute(ctx As ScriptContext)" + (returnsValue ? " As Object" : "");
            if (module)
            {
                header.Append(cs
                    ? "// " + kind + ": define a public class with a public " + signature + "; usings and functions may be added" + NL
                    : "' " + kind + ": define a Public Class with a Public " + signature + "; Imports and functions may be added" + NL);
            }
            else
            {
                header.Append((cs ? "// " : "' ") + kind + ": the body of " + signature + inputs + "; ctx.Log(...) and ctx.LogError(...) write to the output" + NL);
            }
            foreach (string ns in Namespaces())
            {
                header.Append(cs ? "using " + ns + ";" + NL : "Imports " + ns + NL);
            }

            if (cs)
            {
                header.Append("namespace DM.Script" + NL + "{" + NL);
                if (!module)
                {
                    header.Append("    public class " + className + NL + "    {" + NL);
                    header.Append("        public static " + signature + NL + "        {" + NL);
                    footer.Append("        }" + NL + "    }" + NL);
                }
                footer.Append("}" + NL);
            }
            else if (!module)
            {
                // VB needs its Imports at the top of the file, so a VB module header is Imports only.
                header.Append("Namespace DM.Script" + NL);
                header.Append("    Public Class " + className + NL);
                header.Append("        Public Shared " + signature + NL);
                footer.Append("        End " + (returnsValue ? "Function" : "Sub") + NL + "    End Class" + NL + "End Namespace" + NL);
            }
            definition.Header = header.ToString();
            definition.Footer = footer.ToString();
            return definition;
        }

        /// <summary>
        /// The default namespaces and those of appSettings ScriptNamespaces (comma-separated),
        /// read from the configuration file as it is now.
        /// </summary>
        private static IEnumerable<string> Namespaces()
        {
            var namespaces = new List<string> { "System", "System.Collections.Generic", "System.Linq", "DM.Library", "DM.Library.Domain", "DM.Library.Scripting" };
            KeyValueConfigurationElement setting = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).AppSettings.Settings["ScriptNamespaces"];
            if (setting != null && !String.IsNullOrEmpty(setting.Value))
            {
                namespaces.AddRange(setting.Value.Split(',').Select(n => n.Trim()).Where(n => n.Length > 0));
            }
            return namespaces.Distinct();
        }
    }
}
