/*
 * Converts between DSL properties and meta property keys. The trait is dropped in one direction
 * and set to Value in the other, so a non-Value trait does not survive a round trip.
 */
using Ixrorio.Core.Primitives;

namespace Ixrorio.Metadata.Dsl.Imp
{
    public static class DslPropertyExtensions
    {
        public static MetaPropertyKey ToMetaPropertyKey(this Ixrorio.Core.Dsl.DslProperty dslProperty)
        {
            return new MetaPropertyKey(new MetaParentKey(dslProperty.Parent), dslProperty.Property);
        }

        public static Ixrorio.Core.Dsl.DslProperty ToDslProperty(this MetaPropertyKey metaPropertyKey)
        {
            return new Ixrorio.Core.Dsl.DslProperty(metaPropertyKey.ParentKey.ParentName,
                metaPropertyKey.PropertyName, "Value");
        }
    }
}
