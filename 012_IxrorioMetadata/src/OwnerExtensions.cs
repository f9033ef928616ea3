/*
 * Extension methods on MetaParentKey. Two of them express the same subclassification check from
 * opposite sides, and both delegate it to the supplied IOwnerAssignableProvider. A third returns
 * the key's parent name as its table name.
 */
namespace Ixrorio.Metadata
{
    using Ixrorio.Core.Primitives;

    public static class OwnerExtensions
    {
        public static bool IsAssignableTo(this MetaParentKey subClassMetaParentKey,
            MetaParentKey superClassMetaParentKey, IOwnerAssignableProvider ownerAssignableProvider)
        {
            return ownerAssignableProvider.IsParentSubClassificationOf(subClassMetaParentKey, superClassMetaParentKey);
        }

        /// <summary>
        /// The arguments are passed back in subclass-then-superclass order, so
        /// a.IsAssignableFrom(b) gives the same result as b.IsAssignableTo(a).
        /// </summary>
        public static bool IsAssignableFrom(this MetaParentKey superClassMetaParentKey,
            MetaParentKey subClassMetaParentKey, IOwnerAssignableProvider ownerAssignableProvider)
        {
            return ownerAssignableProvider.IsParentSubClassificationOf(subClassMetaParentKey, superClassMetaParentKey);
        }

        public static string GetTableName(this MetaParentKey metaParentKey)
        {
            return metaParentKey.ParentName;
        }
    }
}
