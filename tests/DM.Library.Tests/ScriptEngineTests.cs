/*
 * Checks the script engine from the editor's side. Each test builds a script row in memory with
 * its kind and language and turns it into generated source through the ScriptDefinition factory
 * for that kind. It then either compiles it, mapping error lines back onto the script body, or
 * runs it as its kind is run while recording the engine's log events. Theories cover every kind in
 * C# and VB. The last tests check that a script's exception reaches the caller and that a compiled
 * task stays cached until the cache is cleared.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Linq;
using DM.Library.Domain;
using DM.Library.Scripting;
using Newtonsoft.Json;
using Xunit;

namespace DM.Library.Tests
{
    public class ScriptEngineTests
    {
        private const ScriptLanguageEnum CS = ScriptLanguageEnum.CSharp;
        private const ScriptLanguageEnum VB = ScriptLanguageEnum.VB;

        /// <summary>
        /// The name defaults to kind and language, for example Event_CSharp; tests that need a name
        /// of their own pass one. The language travels only inside the serialized configuration,
        /// and the definition reads it from there.
        /// </summary>
        private static DispatchMessageType NewScript(MessageTypeEnum kind, ScriptLanguageEnum language, string script, string name = null)
        {
            return new DispatchMessageType
            {
                Name = name ?? kind + "_" + language,
                MessageType = kind.ToString(),
                Script = script,
                Configuration = JsonConvert.SerializeObject(new EventProperties { Language = language })
            };
        }

        private static ScriptDefinition Definition(DispatchMessageType type)
        {
            // MessageType is stored as the enum's name and parsed back here; Task and any other
            // kind fall to the task definition.
            switch ((MessageTypeEnum)Enum.Parse(typeof(MessageTypeEnum), type.MessageType))
            {
                case MessageTypeEnum.Event: return ScriptDefinition.GetEventScript(type);
                case MessageTypeEnum.Endpoint: return ScriptDefinition.GetEndpointScript(type);
                case MessageTypeEnum.EventModule: return ScriptDefinition.GetEventModuleScript(type);
                case MessageTypeEnum.TaskModule: return ScriptDefinition.GetTaskModuleScript(type);
                case MessageTypeEnum.EndpointModule: return ScriptDefinition.GetEndpointModuleScript(type);
                default: return ScriptDefinition.GetTaskScript(type);
            }
        }

        /// <summary>Compiles as the editor does and maps the errors' lines onto the body the same way.</summary>
        private static List<CompilerError> CompileErrors(DispatchMessageType type)
        {
            ScriptDefinition definition = Definition(type);
            // C# goes through Compile with an empty extra list, VB through CompileVB; the choice
            // follows the language in the configuration, not the kind.
            List<CompilerError> results = definition.Language == CS
                ? ScriptEngine.Compile(type.AssemblyName, definition.Text, true, new List<string>())
                : ScriptEngine.CompileVB(type.AssemblyName, definition.Text, true);
            results.ForEach(e => e.Line = e.Line - definition.HeaderLineCount + 1);
            return results.Where(e => !e.IsWarning).ToList();
        }

        /// <summary>Runs the script the way its kind is run (message "Order" with data "21"; endpoint data "21" by "tester").</summary>
        private static object Run(DispatchMessageType type, List<string> log)
        {
            // Entries are recorded as level, dash, message, for example "Info-Order 21". The event
            // is static, so the finally block removes the handler even when the script throws;
            // otherwise later tests would also write into this list.
            LogMessageHandler handler = (sender, e) => log.Add(e.LogEntry.LogLevel + "-" + e.LogEntry.LogMessage);
            ScriptEngine.LogMessageEvent += handler;
            try
            {
                // Only the endpoint kinds return the script's value; events and tasks give null.
                switch ((MessageTypeEnum)Enum.Parse(typeof(MessageTypeEnum), type.MessageType))
                {
                    case MessageTypeEnum.Event:
                    case MessageTypeEnum.EventModule:
                        ScriptEngine.Execute(type, new DispatchMessage { Name = "Order", Data = "21" });
                        return null;
                    case MessageTypeEnum.Endpoint:
                    case MessageTypeEnum.EndpointModule:
                        return ScriptEngine.ExecuteEndpoint(type, "21", "tester");
                    default:
                        ScriptEngine.ExecuteTask(type);
                        return null;
                }
            }
            finally
            {
                ScriptEngine.LogMessageEvent -= handler;
            }
        }

        [Theory]
        [InlineData(MessageTypeEnum.Event, CS, "int a = 1;\r\nint b = a + 1;\r\nctx.Log(b.ToString());")]
        [InlineData(MessageTypeEnum.Event, VB, "Dim a = 1\r\nDim b = a + 1\r\nctx.Log(b.ToString())")]
        [InlineData(MessageTypeEnum.EndpointModule, CS, "using System.Text;\r\npublic class M\r\n{\r\n    public object Execute(ScriptContext ctx) { return new StringBuilder(ctx.Data).ToString(); }\r\n}")]
        [InlineData(MessageTypeEnum.EndpointModule, VB, "Imports System.Text\r\nPublic Class M\r\n    Public Function Execute(ctx As ScriptContext) As Object\r\n        Return New StringBuilder(ctx.Data).ToString()\r\n    End Function\r\nEnd Class")]
        public void CleanScriptCompiles(MessageTypeEnum kind, ScriptLanguageEnum language, string body)
        {
            Assert.Empty(CompileErrors(NewScript(kind, language, body)));
        }

        [Theory]
        [InlineData(MessageTypeEnum.Task, CS, "int a = 1;\r\nctx.Log(a.ToString());\r\nint b = undefinedName;\r\nctx.Log(b.ToString());")]
        [InlineData(MessageTypeEnum.Task, VB, "Dim a = 1\r\nctx.Log(a.ToString())\r\nDim b As Integer = undefinedName\r\nctx.Log(b.ToString())")]
        [InlineData(MessageTypeEnum.EventModule, CS, "public class M\r\n{\r\n    public void Execute(ScriptContext ctx) { ctx.Log(undefinedName); }\r\n}")]
        [InlineData(MessageTypeEnum.EventModule, VB, "Public Class M\r\n    Public Sub Execute(ctx As ScriptContext)\r\n        ctx.Log(undefinedName)\r\n    End Sub\r\nEnd Class")]
        public void ErrorIsListedAtItsBodyLine(MessageTypeEnum kind, ScriptLanguageEnum language, string body)
        {
            CompilerError error = Assert.Single(CompileErrors(NewScript(kind, language, body)));
            Assert.Equal(3, error.Line);
            Assert.Contains("undefinedName", error.ErrorText);
        }

        /// <summary>
        /// 42 is 21 times 2. In the EventModule rows, "2121" is the message data doubled in C#, and
        /// the message data followed by ctx.Data in VB, so ctx.Data holds the message's data.
        /// </summary>
        [Theory]
        [InlineData(MessageTypeEnum.Event, CS, "ctx.Log(ctx.Message.Name + \" \" + ctx.Data);", null, "Info-Order 21")]
        [InlineData(MessageTypeEnum.Event, VB, "ctx.Log(ctx.Message.Name & \" \" & ctx.Data)", null, "Info-Order 21")]
        [InlineData(MessageTypeEnum.Endpoint, CS, "ctx.Log(ctx.User);\r\nreturn int.Parse(ctx.Data) * 2;", 42, "Info-tester")]
        [InlineData(MessageTypeEnum.Endpoint, VB, "ctx.Log(ctx.User)\r\nReturn Integer.Parse(ctx.Data) * 2", 42, "Info-tester")]
        [InlineData(MessageTypeEnum.Task, CS, "ctx.Log(\"task\");\r\nctx.LogError(\"failed part\");", null, "Info-task|Error-failed part")]
        [InlineData(MessageTypeEnum.Task, VB, "ctx.Log(\"task\")\r\nctx.LogError(\"failed part\")", null, "Info-task|Error-failed part")]
        [InlineData(MessageTypeEnum.EventModule, CS, "public class M\r\n{\r\n    public void Execute(ScriptContext ctx) { ctx.Log(Twice(ctx.Message.Data)); }\r\n    string Twice(string s) { return s + s; }\r\n}", null, "Info-2121")]
        [InlineData(MessageTypeEnum.EventModule, VB, "Public Class M\r\n    Public Sub Execute(ctx As ScriptContext)\r\n        ctx.Log(ctx.Message.Data & ctx.Data)\r\n    End Sub\r\nEnd Class", null, "Info-2121")]
        [InlineData(MessageTypeEnum.EndpointModule, CS, "public class M\r\n{\r\n    public static object Execute(ScriptContext ctx) { ctx.Log(\"module\"); return new[] { ctx.Data, ctx.User }; }\r\n}", new[] { "21", "tester" }, "Info-module")]
        [InlineData(MessageTypeEnum.EndpointModule, VB, "Public Class M\r\n    Public Function Execute(ctx As ScriptContext) As Object\r\n        ctx.Log(\"module\")\r\n        Return New String() {ctx.Data, ctx.User}\r\n    End Function\r\nEnd Class", new[] { "21", "tester" }, "Info-module")]
        [InlineData(MessageTypeEnum.TaskModule, CS, "public class M\r\n{\r\n    public void Execute(ScriptContext ctx) { ctx.Log(\"module task\"); }\r\n}", null, "Info-module task")]
        [InlineData(MessageTypeEnum.TaskModule, VB, "Public Class M\r\n    Public Sub Execute(ctx As ScriptContext)\r\n        ctx.Log(\"module task\")\r\n    End Sub\r\nEnd Class", null, "Info-module task")]
        public void ScriptRunsWithItsInputAndLogs(MessageTypeEnum kind, ScriptLanguageEnum language, string body, object expected, string expectedLog)
        {
            var log = new List<string>();
            object result = Run(NewScript(kind, language, body), log);
            Assert.Equal(expected, result);
            // Split on '|' gives the expected entries in order, for example Info-task, then
            // Error-failed part.
            Assert.Equal(expectedLog.Split('|'), log);
        }

        [Theory]
        [InlineData(CS, "ctx.Log(\"before\");\r\nthrow new InvalidOperationException(\"bad data \" + ctx.Data);")]
        [InlineData(VB, "ctx.Log(\"before\")\r\nThrow New InvalidOperationException(\"bad data \" & ctx.Data)")]
        public void ExceptionOfScriptReachesCaller(ScriptLanguageEnum language, string body)
        {
            var log = new List<string>();
            // The script's own exception type and message reach the caller, and the log keeps what
            // was written before the throw.
            var ex = Assert.Throws<InvalidOperationException>(() => Run(NewScript(MessageTypeEnum.Event, language, body, "Throws_" + language), log));
            Assert.Equal("bad data 21", ex.Message);
            Assert.Equal(new[] { "Info-before" }, log);
        }

        [Theory]
        [InlineData(CS, "ctx.Log(\"old\");", "ctx.Log(\"new\");\r\nctx.Log(undefinedName);")]
        [InlineData(VB, "ctx.Log(\"old\")", "ctx.Log(\"new\")\r\nctx.Log(undefinedName)")]
        public void CachedScriptRunsUntilCacheIsCleared(ScriptLanguageEnum language, string first, string second)
        {
            DispatchMessageType type = NewScript(MessageTypeEnum.Task, language, first, "Cached_" + language);
            var log = new List<string>();
            // The second run still logs "old", although the text changed and now holds an
            // undefined name: the compiled task from the first run is used again.
            Run(type, log);
            type.Script = second;
            Run(type, log);
            Assert.Equal(new[] { "Info-old", "Info-old" }, log);

            // The editor clears the cache before a run, so the current text is compiled again.
            ScriptEngine.TaskScriptsCache.Clear();
            var ex = Assert.Throws<InvalidOperationException>(() => Run(type, log));
            Assert.Contains("line 2", ex.Message);
            // Splitting on '\r' keeps only the first line, ctx.Log("new"). The cache is cleared
            // again so this shortened text is compiled anew.
            type.Script = second.Split('\r')[0];
            ScriptEngine.TaskScriptsCache.Clear();
            Run(type, log);
            Assert.Equal("Info-new", log.Last());
        }
    }
}
