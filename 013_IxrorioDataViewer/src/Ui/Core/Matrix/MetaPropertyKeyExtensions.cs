/*
 * Converts a key into a MatrixProperty made of the parent's ParentName, the property name and the
 * fixed trait "Value".
 */
using Ixrorio.Core.Primitives;

namespace Ixrorio.DataViewer.Ui.Core.Matrix
{
    public static class MetaPropertyKeyExtensions
    {
        public static MatrixProperty ToMatrixProperty(this MetaPropertyKey metaPropertyKey)
        {
            return new MatrixProperty(metaPropertyKey.ParentKey.ParentName, metaPropertyKey.PropertyName,
                typeof(MatrixTraitType.Value).Name);
        }
    }
}
