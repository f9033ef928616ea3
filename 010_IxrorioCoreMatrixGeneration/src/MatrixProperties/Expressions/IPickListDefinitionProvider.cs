/*
 * Offers several ways to get a pick list definition for a meta property key. There is a general
 * lookup with an optional template context, and a matrix lookup that also takes a builder scope
 * factory and a grid row expression scope. Separate lookups serve Vls and filters, and one more
 * checks whether multiple selection is allowed.
 */
using Meldemex.Core.Container;
using Ixrorio.Core.MatrixGeneration.MatrixProperties.Expressions.Strategies.PickList;
using Ixrorio.Core.PickLists;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Core.MatrixGeneration.MatrixProperties.Expressions
{
    /// <summary>Provides a picklist definition for a property based on the builder detected given the scope.</summary>
    /// <see cref="IPickListBuilderStrategy"/>
    /// <see cref="IPicklistBuilderScope"/>
    public interface IPickListDefinitionProvider
    {
        PickListDefinition GetPickListDefinition(MetaPropertyKey metaPropertyKey, PropertyTemplateContext? propertyTemplateContext = null);

        PickListDefinition GetMatrixPickListDefinition(
            MetaPropertyKey metaPropertyKey,
            IFactory<IPicklistBuilderScope> picklistBuilderScope,
            PropertyTemplateContext? propertyTemplateContext,
            IGridRowExpressionScope expressionScope);

        /// <summary>
        /// Takes a non-nullable template context, as the filter lookup does.
        /// </summary>
        bool AllowsMultiSelect(MetaPropertyKey metaPropertyKey, PropertyTemplateContext propertyTemplateContext);

        PickListDefinition GetVlsPickListDefinition(MetaPropertyKey metaPropertyKey);

        PickListDefinition GetFilterPickListDefinition(MetaPropertyKey metaPropertyKey, PropertyTemplateContext propertyTemplateContext);
    }
}
