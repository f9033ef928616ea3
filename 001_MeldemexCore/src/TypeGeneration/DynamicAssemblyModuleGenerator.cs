/*
 * Defines a run-only dynamic assembly with the given name in the current AppDomain and returns a
 * module named "MainModule" for emitting types; AssemblyBuilderAccess.Run does not allow the
 * assembly to be saved.
 */
using System;
using System.Reflection;
using System.Reflection.Emit;

namespace Meldemex.Core.TypeGeneration
{
    public class DynamicAssemblyModuleGenerator : IDynamicAssemblyModuleGenerator
    {
        public ModuleBuilder Generate(string assemblyName)
        {
            var name = new AssemblyName(assemblyName);
            var assembly = AppDomain.CurrentDomain.DefineDynamicAssembly(name, AssemblyBuilderAccess.Run);
            return assembly.DefineDynamicModule("MainModule");
        }
    }
}
