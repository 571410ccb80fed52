/*
 * Turns a stored script into a callable method and runs it, keeping one compiled method per script
 * name in three caches. The three public run methods build a ScriptDefinition for the message type
 * and pass it to Run. On a cache miss, Load compiles the definition's full text with the
 * references that References gathers and picks its Execute method; Run then invokes that method
 * with a fresh ScriptContext. Compile and CompileVB only return diagnostics and load nothing.
 * Within this class only InitializeFromAppConfig clears the caches, so a script edited after its
 * first run keeps running its old code until that call.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using DM.Library.Domain;
using DM.Library.Domain.Configuration;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.VisualBasic;
using Microsoft.CSharp;
using Newtonsoft.Json;

namespace DM.Library.Scripting
{
    /// <summary>
    /// Compiles scripts (C# through CodeDom, VB through Roslyn) and runs them. A script is run by
    /// calling the first public <c>Execute(ScriptContext)</c> method found in its assembly: the
    /// generated class's for event, endpoint and task scripts, the written class's for modules.
    /// </summary>
    public static class ScriptEngine
    {
        /// <summary>What running scripts log.</summary>
        public static event LogMessageHandler LogMessageEvent;

        /// <summary>The configured message queues; null when none is configured.</summary>
        public static ScriptQueueLibrary QueueLibrary { get; private set; }

        /// <summary>Compiled scripts by script name; a miss compiles the script's current text.</summary>
        public static Dictionary<string, MethodInfo> EventScriptCache { get; } = new Dictionary<string, MethodInfo>();
        /// <summary>
        /// Keyed by script name like the event cache; because endpoints are kept apart, an event
        /// and an endpoint sharing a name never get each other's method.
        /// </summary>
        public static Dictionary<string, MethodInfo> EndpointScriptCache { get; } = new Dictionary<string, MethodInfo>();
        /// <summary>
        /// Task methods, keyed and filled by Run in the same way.
        /// </summary>
        public static Dictionary<string, MethodInfo> TaskScriptsCache { get; } = new Dictionary<string, MethodInfo>();

        /// <summary>
        /// QueueLibrary stays null until this is called. Clearing the caches here makes the next
        /// run of each script recompile its current text.
        /// </summary>
        public static void InitializeFromAppConfig()
        {
            EventScriptCache.Clear();
            EndpointScriptCache.Clear();
            TaskScriptsCache.Clear();
            ScriptingQueueConnectionsSection section = ScriptingQueueConnections.Config;
            QueueLibrary = section == null || section.Queues.Count == 0 ? null : new ScriptQueueLibrary(section);
        }

        /// <summary>
        /// Checks C# source without loading it: load is false, so no assembly is produced, and the
        /// list holds warnings as well as errors. With releaseMode false, debug information is
        /// added instead of /optimize+.
        /// </summary>
        public static List<CompilerError> Compile(string assemblyName, string script, bool releaseMode, List<string> additionalReferences)
        {
            Assembly assembly;
            return CompileCSharp(assemblyName, script, releaseMode, additionalReferences, false, out assembly);
        }

        /// <summary>
        /// Passes no extra references, so only the defaults and the AssemblyReferences setting
        /// apply; like Compile, it loads nothing and also returns warnings.
        /// </summary>
        public static List<CompilerError> CompileVB(string assemblyName, string script, bool releaseMode)
        {
            Assembly assembly;
            return CompileVisualBasic(assemblyName, script, releaseMode, null, false, out assembly);
        }

        /// <summary>Runs an event script or event module for the message.</summary>
        public static void Execute(DispatchMessageType type, DispatchMessage message)
        {
            // MessageType is compared with the enum member's name, so only the exact string
            // "EventModule" picks the module form; every other value, including unknown ones, is
            // wrapped as an event script body.
            ScriptDefinition definition = type.MessageType == MessageTypeEnum.EventModule.ToString()
                ? ScriptDefinition.GetEventModuleScript(type)
                : ScriptDefinition.GetEventScript(type);
            // With a null message, message?.Data avoids throwing here, and the script sees null
            // for both Message and Data.
            Run(EventScriptCache, type, definition, new ScriptContext { Message = message, Data = message?.Data });
        }

        /// <summary>Runs an endpoint script or endpoint module and returns what it returns.</summary>
        public static object ExecuteEndpoint(DispatchMessageType type, string data, string user)
        {
            // Same choice as for events; the endpoint forms return object, and Run passes that
            // value back unchanged.
            ScriptDefinition definition = type.MessageType == MessageTypeEnum.EndpointModule.ToString()
                ? ScriptDefinition.GetEndpointModuleScript(type)
                : ScriptDefinition.GetEndpointScript(type);
            return Run(EndpointScriptCache, type, definition, new ScriptContext { Data = data, User = user });
        }

        /// <summary>Runs a task script or task module.</summary>
        public static void ExecuteTask(DispatchMessageType type)
        {
            ScriptDefinition definition = type.MessageType == MessageTypeEnum.TaskModule.ToString()
                ? ScriptDefinition.GetTaskModuleScript(type)
                : ScriptDefinition.GetTaskScript(type);
            // A task context carries no input: Data, Message and User all stay null.
            Run(TaskScriptsCache, type, definition, new ScriptContext());
        }

        internal static void RaiseLogMessage(object sender, string level, string message)
        {
            // With no subscriber the line is dropped. Handlers run synchronously on the thread of
            // the script that logged, so a slow handler slows the script.
            LogMessageEvent?.Invoke(sender, new ScriptLogMessageArgs(new ScriptLogMessage { LogLevel = level, LogMessage = message }));
        }

        /// <summary>
        /// The lock covers both lookup and compile, so concurrent first calls for one name compile
        /// it once, while other scripts sharing that cache wait. The call itself runs outside the
        /// lock. If Load throws, nothing is cached and the next call compiles again; on a hit, the
        /// definition passed in goes unused.
        /// </summary>
        private static object Run(Dictionary<string, MethodInfo> cache, DispatchMessageType type, ScriptDefinition definition, ScriptContext ctx)
        {
            MethodInfo method;
            lock (cache)
            {
                if (!cache.TryGetValue(type.Name, out method))
                {
                    method = Load(type, definition);
                    cache[type.Name] = method;
                }
            }
            try
            {
                // Generated scripts declare Execute static, so they need no target. A module's
                // instance method gets a new object on every call through its parameterless
                // constructor, so instance fields keep nothing between runs.
                object target = method.IsStatic ? null : Activator.CreateInstance(method.DeclaringType);
                return method.Invoke(target, new object[] { ctx });
            }
            catch (TargetInvocationException ex)
            {
                // The script's own exception goes to the caller with its stack trace.
                ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
                // Never reached, since Throw does not return; the statement ends this path in a
                // throw, as the language requires.
                throw;
            }
        }

        /// <summary>
        /// Compiles optimized and loads into memory; only entries that are not warnings count as
        /// failures.
        /// </summary>
        private static MethodInfo Load(DispatchMessageType type, ScriptDefinition definition)
        {
            Assembly assembly;
            List<CompilerError> results = definition.Language == ScriptLanguageEnum.CSharp
                ? CompileCSharp(type.AssemblyName, definition.Text, true, definition.AdditionalReferences, true, out assembly)
                : CompileVisualBasic(type.AssemblyName, definition.Text, true, definition.AdditionalReferences, true, out assembly);
            List<CompilerError> errors = results.Where(e => !e.IsWarning).ToList();
            // A VB missing-library entry is not a warning, so one unresolved reference makes this
            // throw even when emission succeeded.
            if (errors.Count > 0 || assembly == null)
            {
                throw new InvalidOperationException("Script " + type.Name + " has compile errors:" + Environment.NewLine + String.Join(Environment.NewLine,
                    errors.Select(e => String.Format("line {0}: {1} {2}", e.Line - definition.HeaderLineCount + 1, e.ErrorNumber, e.ErrorText))));
            }
            // Only public types are searched. GetMethod matches a public static or instance method
            // with exactly one ScriptContext parameter, and when several classes qualify, the
            // first in GetExportedTypes order wins.
            MethodInfo method = assembly.GetExportedTypes()
                .Where(t => t.IsClass && !t.IsAbstract)
                .Select(t => t.GetMethod("Execute", new[] { typeof(ScriptContext) }))
                .FirstOrDefault(m => m != null);
            if (method == null)
            {
                throw new InvalidOperationException("Script " + type.Name + " has no public class with a public Execute(ScriptContext ctx) method.");
            }
            return method;
        }

        /// <summary>
        /// Each call gets its own GUID-named folder, so parallel compiles of the same script name
        /// don't collide on the output path; the finally deletes the folder and its contents
        /// whether compilation succeeded or threw.
        /// </summary>
        private static List<CompilerError> CompileCSharp(string assemblyName, string script, bool releaseMode, List<string> additionalReferences, bool load, out Assembly assembly)
        {
            // The output goes to a folder of its own, so the assembly carries the script's name.
            string folder = Path.Combine(Path.GetTempPath(), "DM.Script-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            try
            {
                var parameters = new CompilerParameters
                {
                    GenerateInMemory = load,
                    IncludeDebugInformation = !releaseMode,
                    CompilerOptions = releaseMode ? "/optimize+" : null,
                    OutputAssembly = Path.Combine(folder, assemblyName + ".dll"),
                    TempFiles = new TempFileCollection(folder)
                };
                // C# scripts also reference Microsoft.CSharp, listed ahead of the shared defaults.
                parameters.ReferencedAssemblies.AddRange(References(additionalReferences, "Microsoft.CSharp").ToArray());
                CompilerResults results;
                using (var provider = new CSharpCodeProvider())
                {
                    results = provider.CompileAssemblyFromSource(parameters, script);
                }
                List<CompilerError> errors = results.Errors.Cast<CompilerError>().ToList();
                // Warnings alone don't block loading; with load false, CompiledAssembly is never
                // read.
                assembly = load && !errors.Any(e => !e.IsWarning) ? results.CompiledAssembly : null;
                return errors;
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        private static List<CompilerError> CompileVisualBasic(string assemblyName, string script, bool releaseMode, List<string> additionalReferences, bool load, out Assembly assembly)
        {
            var errors = new List<CompilerError>();
            var references = new List<MetadataReference>();
            foreach (string reference in References(additionalReferences, "mscorlib", "Microsoft.VisualBasic"))
            {
                if (File.Exists(reference))
                    references.Add(MetadataReference.CreateFromFile(reference));
                else
                    errors.Add(new CompilerError(assemblyName, 0, 0, "BC2017", "could not find library '" + reference + "'"));
            }
            var compilation = VisualBasicCompilation.Create(assemblyName,
                new[] { VisualBasicSyntaxTree.ParseText(script, path: assemblyName + ".vb") },
                references,
                new VisualBasicCompilationOptions(OutputKind.DynamicallyLinkedLibrary,
                    optimizationLevel: releaseMode ? OptimizationLevel.Release : OptimizationLevel.Debug));
            using (var stream = new MemoryStream())
            {
                var result = compilation.Emit(stream);
                // Only errors and warnings are kept; hidden and info diagnostics are dropped.
                foreach (Diagnostic d in result.Diagnostics.Where(d => d.Severity == DiagnosticSeverity.Error || d.Severity == DiagnosticSeverity.Warning))
                {
                    FileLinePositionSpan span = d.Location.GetLineSpan();
                    errors.Add(new CompilerError(span.Path, span.StartLinePosition.Line + 1, span.StartLinePosition.Character + 1, d.Id, d.GetMessage())
                    {
                        IsWarning = d.Severity == DiagnosticSeverity.Warning
                    });
                }
                // The assembly is loaded from the emitted bytes, so no file is written; a failed
                // emit, or load false, leaves it null.
                assembly = load && result.Success ? Assembly.Load(stream.ToArray()) : null;
            }
            return errors;
        }

        /// <summary>
        /// The assemblies every script references, the given extra ones and those of appSettings
        /// AssemblyReferences (comma-separated); names are looked up beside the application and in
        /// the framework folder.
        /// </summary>
        private static IEnumerable<string> References(List<string> additionalReferences, params string[] languageReferences)
        {
            // Language references come first, then the framework defaults. The configuration file
            // is reopened on each call, so an edit to AssemblyReferences applies to the next
            // compile.
            var names = new List<string>(languageReferences) { "System", "System.Core", "System.Data", "System.Xml" };
            KeyValueConfigurationElement setting = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).AppSettings.Settings["AssemblyReferences"];
            if (setting != null && !String.IsNullOrEmpty(setting.Value))
            {
                names.AddRange(setting.Value.Split(',').Select(n => n.Trim()).Where(n => n.Length > 0));
            }
            if (additionalReferences != null)
            {
                names.AddRange(additionalReferences.Where(n => !String.IsNullOrWhiteSpace(n)));
            }
            // This library and Newtonsoft.Json are always referenced by location, so scripts can
            // use ScriptContext and JsonConvert.
            var paths = new List<string> { typeof(ScriptEngine).Assembly.Location, typeof(JsonConvert).Assembly.Location };
            foreach (string name in names)
            {
                // A name that is an existing file, absolute or relative to the current directory,
                // is taken as its full path with no extension added.
                if (File.Exists(name))
                {
                    paths.Add(Path.GetFullPath(name));
                    continue;
                }
                // Otherwise .dll is added unless the name already ends in .dll or .exe, and the
                // application folder is tried before the runtime folder. For example,
                // "System.Data" becomes System.Data.dll and resolves in the runtime folder; a name
                // found in neither is passed on as the bare file name.
                string file = name.EndsWith(".dll", StringComparison.OrdinalIgnoreCase) || name.EndsWith(".exe", StringComparison.OrdinalIgnoreCase) ? name : name + ".dll";
                string found = new[] { AppDomain.CurrentDomain.BaseDirectory, RuntimeEnvironment.GetRuntimeDirectory() }
                    .Select(folder => Path.Combine(folder, file))
                    .FirstOrDefault(File.Exists);
                paths.Add(found ?? file);
            }
            // Duplicates are removed ignoring case, so a reference given both in the setting and
            // by the script appears once.
            return paths.Distinct(StringComparer.OrdinalIgnoreCase);
        }
    }
}
