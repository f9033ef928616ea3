/*
 * Produces display captions for DSL properties from the caption key resolver. It can add an index
 * suffix for properties whose parent is listed as indexed.
 */
using Ixrorio.Core.Dsl;
using Ixrorio.Core.Primitives;
using Ixrorio.Metadata.PropertySources.Resolvers;
using System.Linq;
using Meldemex.Core.Extensions;

namespace Ixrorio.Metadata.Dsl.Imp
{
    public class FieldComputerCaptionProvider : IFieldComputerCaptionProvider
    {
        private readonly ICaptionPropertyKeyResolver _captionPropertyKeyResolver;

        public FieldComputerCaptionProvider(ICaptionPropertyKeyResolver captionPropertyKeyResolver)
        {
            _captionPropertyKeyResolver =captionPropertyKeyResolver;
        }

        public string GetCaption(DslProperty key)
        {
            // Passes no index, so the plain caption is returned.
            return GetCaption(key, null, null);
        }

        public string GetCaption(DslProperty key, int? index, MetaParentKey[] indexParentKeys)
        {
            var property = key.ToMetaPropertyKey();
            var caption = _captionPropertyKeyResolver.GetRawCaptionForPropertyKey(property);

            // The suffix needs both an index and a list that contains the property's parent;
            // caption Depth with index 2 becomes Depth-2.
            var shouldIncludeIndex = indexParentKeys != null && index.HasValue &&
                                     indexParentKeys.Contains(property.ParentKey);

            return shouldIncludeIndex ? "{0}-{1}".FormatWith(caption, index.GetValueOrDefault()) : caption;
        }
    }
}
