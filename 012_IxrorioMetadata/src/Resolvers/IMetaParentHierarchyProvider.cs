/*
 * Supplies three separate arrays of property customization tree items, each from its own
 * parameterless call.
 */
using Ixrorio.Contracts.Query.PropertySources.Primitives;

namespace Ixrorio.Metadata.Resolvers
{
    public interface IMetaParentHierarchyProvider
    {
        PropertyCustomizationTreeItem[] GetPropertyCustomizationItems();
        PropertyCustomizationTreeItem[] GetBridgeDataItems();
        PropertyCustomizationTreeItem[] GetExternalBridgeDataItems();
    }
}
