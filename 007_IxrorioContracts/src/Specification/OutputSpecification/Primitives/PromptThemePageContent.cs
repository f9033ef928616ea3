/*
 * Places one property at an order and location on a numbered page for a facility token.
 */
using Ixrorio.Core.Primitives;

namespace Ixrorio.Contracts.Specification.OutputSpecification.Primitives
{
    public class PromptThemePageContent
    {
        public string FacilityToken { get; set; }
        public MetaPropertyKeyToken Property { get; set; }
        public int Order { get; set; }
        public PromptLocation Location { get; set; }
        public int Page { get; set; }

        /// <summary>
        /// Returns a copy for another facility token; order, location, page and property carry
        /// over, and this instance is unchanged.
        /// </summary>
        public PromptThemePageContent CloneWith(string newFacilityToken)
        {
            return new PromptThemePageContent
            {
                FacilityToken = newFacilityToken,
                Property = Property,
                Order = Order,
                Location = Location,
                Page = Page
            };
        }
    }
}
