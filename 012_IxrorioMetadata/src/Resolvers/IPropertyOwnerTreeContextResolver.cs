/*
 * Resolves a property template context from an owner's meta parent key.
 */
using Ixrorio.Core.Primitives;

namespace Ixrorio.Metadata.Resolvers
{
    public interface IPropertyOwnerTreeContextResolver
    {
        PropertyTemplateContext GetContextForOwner(MetaParentKey metaParentKey);
    }

}
