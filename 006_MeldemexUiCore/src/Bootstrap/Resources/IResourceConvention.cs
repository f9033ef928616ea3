/*
 * Pairs a test on a resource key with an action applied to one dictionary entry from a given
 * assembly.
 */
namespace Meldemex.Ui.Core.Bootstrap.Resources
{
    using System.Collections;
    using System.Reflection;

    public interface IResourceConvention
    {
        bool CanBeAppliedTo(string key);
        void ApplyConvention(Assembly assembly, DictionaryEntry entry);
    }
}
