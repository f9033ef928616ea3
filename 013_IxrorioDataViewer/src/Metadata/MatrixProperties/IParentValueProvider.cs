/*
 * Contract that returns the current value of a pick list's parent key.
 */
using Ixrorio.Core.Primitives;

namespace Ixrorio.DataViewer.Metadata.MatrixProperties
{
    public interface IParentValueProvider
    {
        string GetPickListParentValue(MetaPropertyKey parent);
    }
}
