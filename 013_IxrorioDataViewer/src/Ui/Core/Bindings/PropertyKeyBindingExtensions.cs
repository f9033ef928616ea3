/*
 * Builds dotted binding paths of the form parent.property.trait; for a MetaPropertyKey the trait
 * is always the Value trait type's name, "Value".
 */
using System;
using Ixrorio.Core.Primitives;
using Ixrorio.DataViewer.Ui.Core.Matrix;

namespace Ixrorio.DataViewer.Ui.Core.Bindings
{
    public static class PropertyKeyBindingExtensions
    {
        public static String ToBindingPath(this MetaPropertyKey propertyKey)
        {
            return $"{propertyKey.ParentKey}.{propertyKey.PropertyName}.{typeof(MatrixTraitType.Value).Name}";
        }

        public static String ToBindingPath(this MatrixProperty matrixProperty)
        {
            return $"{matrixProperty.Parent}.{matrixProperty.Property}.{matrixProperty.Trait}";
        }
    }
}
