/*
 * Contract for loading resource dictionaries from a set of assemblies, given an array of
 * exclusions.
 */
namespace Meldemex.Ui.Core.Bootstrap.Resources
{
    using System.Collections.Generic;
    using System.Reflection;

    public interface IAssemblyResourceDictionaryLoader
    {
        void LoadResourcesFrom(IEnumerable<Assembly> assemblies, string[] exclusions);
    }
}
