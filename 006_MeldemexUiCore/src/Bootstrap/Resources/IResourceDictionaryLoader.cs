/*
 * Single-assembly counterpart to the multi-assembly loader, taking the same exclusions array.
 */
namespace Meldemex.Ui.Core.Bootstrap.Resources
{
    using System.Reflection;

    public interface IResourceDictionaryLoader
    {
        void LoadResourcesFrom(Assembly assembly, string[] exclusions);
    }
}
