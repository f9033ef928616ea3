/*
 * Maps meta property keys to caption strings in several forms and, in the other direction, maps a
 * raw caption back to a key.
 */
using Ixrorio.Contracts.Metadata;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Metadata.PropertySources.Resolvers
{
    public interface ICaptionPropertyKeyResolver
    {
        string GetFieldComputerShortCaptionFor(MetaPropertyKey metaPropertyKey);
        string GetCaptionForPropertyKey(MetaPropertyKey metaPropertyKey);
        string GetRawCaptionForPropertyKey(MetaPropertyKey metaPropertyKey);
        /// <summary>
        /// limitingCriteria is optional and is null when the caller omits it.
        /// </summary>
        MetaPropertyKey GetPropertyKeyForRawCaption(string caption, PropertyKeyLimitingCriteria limitingCriteria = null);
    }
}
