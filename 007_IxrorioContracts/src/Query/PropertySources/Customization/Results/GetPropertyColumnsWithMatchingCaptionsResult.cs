/*
 * Result message holding the caption search hits as an array of name and parent key pairs.
 */
using Ixrorio.Contracts.Query.PropertySources.Customization.Primitives;

namespace Ixrorio.Contracts.Query.PropertySources.Customization.Results
{
    public class GetPropertyColumnsWithMatchingCaptionsResult
    {
        public CaptionPropertySearchResult[] PropertyColumns { get; set; }
    }
}
