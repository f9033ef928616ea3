/*
 * A caller asks CanBuild whether the strategy applies to a key and an optional template context.
 * It then uses BuildDefinition, AllowMultiSelect and GetDefaultValuePicklistItem for that key.
 */
using Meldemex.Core.Container;
using Ixrorio.Core.PickLists;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Core.MatrixGeneration.MatrixProperties.Expressions.Strategies.PickList
{
    /// <summary>Builds a picklist definition for a property given builder specific scope.</summary>
    /// <see cref="IPicklistBuilderScope"/>
    public interface IPickListBuilderStrategy
    {
        bool CanBuild(MetaPropertyKey key, PropertyTemplateContext? propertyTemplateContext);

        /// <summary>
        /// The builder scope arrives as a factory rather than as an instance.
        /// </summary>
        PickListDefinition BuildDefinition(MetaPropertyKey key, IFactory<IPicklistBuilderScope> scope);

        bool AllowMultiSelect(MetaPropertyKey key);

        PickListItem GetDefaultValuePicklistItem(MetaPropertyKey key, object inheritedValue);
    }
}
