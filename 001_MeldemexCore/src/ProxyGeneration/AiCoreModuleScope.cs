/*
 * A Castle ModuleScope that names generated proxies through AiCoreNamingScope and exposes its
 * constructor settings as properties. TrySave writes the dynamic assembly at most once, under
 * SyncRoot. LoadAssembly feeds an assembly saved earlier into the proxy type cache and records it.
 */
using System.Collections.Generic;
using Castle.DynamicProxy;
using Castle.DynamicProxy.Generators;

namespace Meldemex.Core.ProxyGeneration
{
    public class AiCoreModuleScope : ModuleScope
    {
        private readonly List<AssemblyFileInfo> assembliesFromDisk = new List<AssemblyFileInfo>();

        /// <summary>
        /// One name and file name serve both the strong-named and the weak-named module; the base
        /// takes a disable-signing flag, hence the negation.
        /// </summary>
        public AiCoreModuleScope(string dynamicAssemblyName, string dynamicAssemblyFileName,
            bool saveDynamicAssemblies, bool signDynamicAssemblies)
            : base(saveDynamicAssemblies, !signDynamicAssemblies,
            new AiCoreNamingScope(dynamicAssemblyName), dynamicAssemblyName,
            dynamicAssemblyFileName, dynamicAssemblyName, dynamicAssemblyFileName)
        {
            DynamicAssemblyName = dynamicAssemblyName;
            DynamicAssemblyFileName = dynamicAssemblyFileName;
            SaveDynamicAssemblies = saveDynamicAssemblies;
            SignDynamicAssemblies = signDynamicAssemblies;
            SyncRoot = new object();
        }

        public string DynamicAssemblyName { get; private set; }
        public string DynamicAssemblyFileName { get; private set; }
        public bool SaveDynamicAssemblies { get; private set; }
        public bool SignDynamicAssemblies { get; private set; }
        public bool Saved { get; private set; }
        public object SyncRoot { get; private set; }
        /// <summary>
        /// Returns a copy, so callers cannot change the recorded list.
        /// </summary>
        public AssemblyFileInfo[] AssembliesFromDisk { get { return assembliesFromDisk.ToArray(); } }

        public bool TrySave(out string assembly)
        {
            assembly = null;

            lock (SyncRoot)
            {
                if (Saved)
                {
                    return false;
                }

                // SaveAssembly(false) saves the weak-named module and returns its path, which goes
                // out through assembly; a second call returns false with assembly null.
                assembly = base.SaveAssembly(false);
                Saved = true;

                return true;
            }
        }

        public void LoadAssembly(AssemblyFileInfo assembly)
        {
            base.LoadAssemblyIntoCache(assembly.Assembly);
            // The base cache holds the loaded proxy types; this list only records which files
            // supplied them.
            assembliesFromDisk.Add(assembly);
        }
    }
}
