using Ixrorio.Core.Primitives;
using Ixrorio.Metadata.MetaProperties;

namespace Ixrorio.Metadata.MetaParents
{
    /// <summary>
    /// Assignability checks between meta parent keys, plus conversions between keys, tokens and
    /// names.
    /// </summary>
    public static class MetaParentKeyExtensions
    {
        /// <summary>
        /// Returns a value indicating if this meta parent is assignable to <see cref="superMetaParentKey"/>.
        /// </summary>
        /// <param name="subMetaParentKey">This meta parent key</param>
        /// <param name="superMetaParentKey">The super type meta parent key</param>
        /// <param name="resolver">The meta property provider</param>
        /// <returns>True if this meta parent is assignable to <see cref="superMetaParentKey"/></returns>
        public static bool IsAssignableTo(this
            MetaParentKey subMetaParentKey,
            MetaParentKey superMetaParentKey,
            IMetaPropertyProviderModel resolver)
        {
            return resolver.IsParentSubClassificationOf(subMetaParentKey,superMetaParentKey);
        }
        /// <summary>
        /// Returns a value indicating if this meta parent is assignable to <see cref="superMetaParentKey"/>.
        /// </summary>
        /// <param name="subMetaParentKey">This meta parent key</param>
        /// <param name="superMetaParentKey">The super type meta parent key</param>
        /// <param name="resolver">The meta property provider</param>
        /// <returns>True if this meta parent is assignale to <see cref="superMetaParentKey"/></returns>
        public static bool IsAssignableTo(this
            MetaParentKey subMetaParentKey,
            MetaParentKey superMetaParentKey,
            IMetaPropertyProvider resolver)
        {
            return resolver.IsParentSubClassificationOf(subMetaParentKey, superMetaParentKey);
        }
        /// <summary>
        /// Returns a value indicating if this meta parent is assignable from <see cref="subMetaParentKey"/>.
        /// </summary>
        /// <param name="superMetaParentKey">The super meta parent key</param>
        /// <param name="subMetaParentKey">The sub meta parent key</param>
        /// <param name="metaPropertyProvider">The meta property provider</param>
        /// <returns>True if this meta parent is assignable from <see cref="subMetaParentKey"/></returns>
        public static bool IsAssignableFrom(this
            MetaParentKey superMetaParentKey,
            MetaParentKey subMetaParentKey,
            IMetaPropertyProvider metaPropertyProvider)
        {
            return metaPropertyProvider.IsParentSubClassificationOf(subMetaParentKey,superMetaParentKey);
        }

        /// <summary>
        /// The token holds only ParentName, so converting a key to a token and back keeps just the
        /// name.
        /// </summary>
        public static MetaParentKeyToken ToToken(this MetaParentKey metaParentKey)
        {
            return new MetaParentKeyToken
            {
                ParentName = metaParentKey.ParentName,
            };
        }
        public static MetaParentKey ToMetaParentKey(this MetaParentKeyToken metaParentKeyToken)
        {
            return new MetaParentKey(metaParentKeyToken.ParentName);
        }
        /// <summary>
        /// The string is used as the parent name with no parsing or validation.
        /// </summary>
        public static MetaParentKey ToMetaParentKey(this string serializedKey)
        {
            return new MetaParentKey(serializedKey);
        }
    }
}
