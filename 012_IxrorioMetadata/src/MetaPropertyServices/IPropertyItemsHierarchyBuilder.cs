/*
 * Turns a PropertyTreeSpecification into PropertyItemCategory arrays, either the full hierarchy or
 * the downstream one.
 */
namespace Ixrorio.Metadata.MetaPropertyServices
{
    using Contracts.Query.PropertySources.Primitives;
    using Contracts.Query.PropertySources.Queries;

    public interface IPropertyItemsHierarchyBuilder
    {
        PropertyItemCategory[] GetHierarchy(PropertyTreeSpecification spec);

        PropertyItemCategory[] GetDownstreamHierarchy(PropertyTreeSpecification spec);
    }
}
