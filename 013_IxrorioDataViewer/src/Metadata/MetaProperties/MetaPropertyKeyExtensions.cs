/*
 * Converts between a MetaPropertyKey and the flat MetaPropertyKeyToken that carries its parent
 * name and property name, so a key can be turned into a token and rebuilt from the same two names.
 */
using Ixrorio.Core.Primitives;

namespace Ixrorio.DataViewer.Metadata.MetaProperties
{
    public static class MetaPropertyKeyExtensions
    {
        public static MetaPropertyKeyToken ToToken(this MetaPropertyKey metaPropertyKey)
        {
            return new MetaPropertyKeyToken()
            {
                ParentName = metaPropertyKey.ParentKey.ParentName,
                PropertyName = metaPropertyKey.PropertyName
            };
        }

        public static MetaPropertyKey ToMetaPropertyKey(this MetaPropertyKeyToken metaPropertyKeyToken)
        {
            return new MetaPropertyKey(new MetaParentKey(metaPropertyKeyToken.ParentName), metaPropertyKeyToken.PropertyName);
        }
    }
}
