/*
 * Resolves a property template context from either a meta parent key or a data level.
 */
using Ixrorio.Core.Primitives;

namespace Ixrorio.Metadata.Resolvers
{
    public interface IMetaParentTreeContextResolver
    {
        PropertyTemplateContext GetContextForParent(MetaParentKey metaParentKey);
        PropertyTemplateContext GetContextForDataLevel(DataLevel dataLevel);
    }
}
