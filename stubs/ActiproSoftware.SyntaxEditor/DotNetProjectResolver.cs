// Stand-in for the code editor's .NET add-on services (assembly references for IntelliSense, background parser).
// IntelliSense is not provided: the resolver only keeps the references it is given.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace ActiproSoftware.SyntaxEditor.Addons.DotNet.Dom
{
    /// <summary>Keeps the assembly references of the scripts being edited.</summary>
    public class DotNetProjectResolver : IDisposable
    {
        private readonly List<string> references = new List<string>();

        /// <summary>Folder for cached type data (nothing is cached here).</summary>
        public string CachePath { get; set; }

        public void AddExternalReference(string path)
        {
            references.Add(path);
        }

        /// <summary>
        /// Adds an assembly given by name (or by path); throws when it cannot be loaded.
        /// </summary>
        public void AddExternalReferenceForSystemAssembly(string name)
        {
            Assembly assembly;
            try
            {
                assembly = Assembly.Load(name);
            }
            catch
            {
                if (!File.Exists(name)) throw;
                assembly = Assembly.LoadFrom(name);
            }
            references.Add(assembly.Location);
        }

        public void AddAllAssembliesInAppDomainAsExternalReferences()
        {
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                if (!assembly.IsDynamic && !references.Contains(assembly.Location))
                    references.Add(assembly.Location);
            }
        }

        /// <summary>Removes stale cache data; nothing is cached here.</summary>
        public void PruneCache()
        {
        }

        public void Dispose()
        {
            references.Clear();
        }
    }

    /// <summary>The background parser service; nothing is parsed here.</summary>
    public static class SemanticParserService
    {
        public static void Start()
        {
        }

        public static void Stop()
        {
        }
    }
}
