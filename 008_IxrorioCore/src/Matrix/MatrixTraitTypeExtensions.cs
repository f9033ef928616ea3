/*
 * Builds a MatrixProperty that keeps the parent and property and sets the trait to the type
 * argument's simple Name. The source can be an existing MatrixProperty or a MetaPropertyKey.
 */
namespace Ixrorio.Core.Matrix
{
    public static class MatrixTraitTypeExtensions
    {
        public static Primitives.MatrixProperty ToTraitType<TPropertyTraitType>(this Primitives.MatrixProperty propertyKey)
        {
            // Only the simple Name is used, so two trait types that share a name produce the same
            // trait.
            return new Primitives.MatrixProperty(propertyKey.Parent, propertyKey.Property, typeof (TPropertyTraitType).Name);
        }

        public static Primitives.MatrixProperty ToMatrixPropertyTraitType<TPropertyTraitType>(this Primitives.MetaPropertyKey propertyKey)
        {
            return new Primitives.MatrixProperty(propertyKey.ParentKey.ParentName, propertyKey.PropertyName, typeof (TPropertyTraitType).Name);
        }
    }
}
