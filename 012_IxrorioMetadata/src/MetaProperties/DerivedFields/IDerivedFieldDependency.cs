/*
 * Pairs a depended-on property key with the parent key of its invalidation context.
 */
namespace Ixrorio.Metadata.MetaProperties.DerivedFields
{
    using Core.Primitives;

    public interface IDerivedFieldDependency
    {
        MetaPropertyKey DependsOn { get; }
        MetaParentKey InvalidationContext { get; }
    }
}
