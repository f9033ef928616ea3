/*
 * Links matrix properties to trait marker types through the type's simple name. ToTraitType<T>
 * builds a parent/property/T.Name key, and HasTraitType<T> compares Trait with T.Name.
 */
namespace Ixrorio.DataViewer.Metadata.MatrixProperties.Configuration
{
    using Ixrorio.Core.Primitives;

    public static class MatrixPropertyTraitExtensions
    {
        public static bool HasTraitType<T>(this MatrixProperty matrixProperty)
        {
            return matrixProperty.Trait == typeof(T).Name;
        }

        public static MatrixProperty ToTraitType<T>(this IColumnDescriptorModel key)
        {
            return new MatrixProperty(key.MetaPropertyKey.ParentKey.ParentName, key.MetaPropertyKey.PropertyName, typeof(T).Name);
        }
    }
}
