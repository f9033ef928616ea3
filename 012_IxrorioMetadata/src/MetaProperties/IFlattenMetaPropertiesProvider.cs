/*
 * Flattened meta property store that extends the base provider with bootstrap dependency queries,
 * direct or recursive, for one parent, property and attribute.
 */
using System.Collections.Generic;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Metadata.MetaProperties
{
    public interface IFlattenMetaPropertiesProvider : IMetaPropertiesProviderBase
    {
        IEnumerable<BootstrapMetadataDependency> GetDependenciesRecursive(
            string parent, string property, string attributeName);

        IEnumerable<BootstrapMetadataDependency> GetDirectDependencies(
            string parent,
            string property,
            string attribute);
    }
}
