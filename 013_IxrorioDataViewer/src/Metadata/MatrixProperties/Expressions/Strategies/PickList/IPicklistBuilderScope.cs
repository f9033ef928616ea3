/*
 * Scope through which a pick list builder reads the current value of a parent key.
 */
using Ixrorio.DataViewer.Screens.Composition.Containers;
using Ixrorio.Core.Primitives;

namespace Ixrorio.DataViewer.Metadata.MatrixProperties.Expressions.Strategies.PickList
{
    public interface IPicklistBuilderScope
    {
        string GetParentValue(MetaPropertyKey key);
    }
}
