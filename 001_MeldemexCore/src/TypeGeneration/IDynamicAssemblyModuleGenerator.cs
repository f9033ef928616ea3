/*
 * Creates a Reflection.Emit ModuleBuilder for the named dynamic assembly.
 */
using System.Reflection.Emit;

namespace Meldemex.Core.TypeGeneration
{
    public interface IDynamicAssemblyModuleGenerator
    {
        ModuleBuilder Generate(string assemblyName);
    }
}
