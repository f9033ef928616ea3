/*
 * Returns a System.Resources ResourceManager for string resource lookups.
 */
using System.Resources;

namespace Meldemex.Core.Localization
{
    public interface ILocalizedStringsResourceManagerProvider
    {
        ResourceManager GetResourceManager();
    }
}
