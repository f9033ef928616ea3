/*
 * Builds a MatrixProperty from a meta property key's parent name and property name, together with
 * a trait type name that is either taken from TraitType.Value or parsed from a given type.
 */
using Ixrorio.Core.Primitives;
namespace Ixrorio.Core.MatrixGeneration.MatrixProperties
{
    public static class MetaPropertyKeyExtensions
    {
        public static MatrixProperty ToMatrixProperty(this MetaPropertyKey metaPropertyKey)
        {
            return new MatrixProperty(
                                metaPropertyKey.ParentKey.ParentName, 
                                metaPropertyKey.PropertyName, 
                                typeof(TraitType.Value).Name
                            );
        }


        public static MatrixProperty ToMatrixProperty(this MetaPropertyKey metaPropertyKey, System.Type type)
        {
            // Only the type's short Name is parsed, so the namespace plays no part, and the
            // MatrixProperty gets the parsed trait's name.
            var t = TraitType.Parse(type.Name);
            return new MatrixProperty(
                                metaPropertyKey.ParentKey.ParentName,
                                metaPropertyKey.PropertyName,
                                t.Name
                            );
        }
    }
}
