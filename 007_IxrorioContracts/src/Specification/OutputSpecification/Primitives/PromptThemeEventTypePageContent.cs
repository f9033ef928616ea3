/*
 * Places one property key on a numbered page for a facility token and an event-type value.
 */
using Ixrorio.Core.Primitives;

namespace Ixrorio.Contracts.Specification.OutputSpecification.Primitives
{
    public class PromptThemeEventTypePageContent
    {
        public string FacilityToken { get; set; }
        public string EventTypeValue { get; set; }
        public int Page { get; set; }
        public MetaPropertyKeyToken PropertyKey { get; set; }

        /// <summary>
        /// Builds a new instance with the given facility token and the same event type, page and
        /// property key, leaving this instance unchanged.
        /// </summary>
        public PromptThemeEventTypePageContent CloneWith(string newFacilityToken)
        {
            return new PromptThemeEventTypePageContent
            {
                FacilityToken = newFacilityToken,
                EventTypeValue = EventTypeValue,
                Page = Page,
                PropertyKey = PropertyKey
            };
        }
    }
}
