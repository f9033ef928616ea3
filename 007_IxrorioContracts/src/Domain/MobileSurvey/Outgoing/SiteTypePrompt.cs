/*
 * One prompt on a site type: the prompt's key plus expression strings for visibility, read-only,
 * required, filter and sort behaviour, with separate ones for new items.
 */
using Newtonsoft.Json;
using System;

namespace Ixrorio.Contracts.Domain.MobileSurvey.Outgoing
{
    public class SiteTypePrompt
    {
        [JsonProperty("PropertyKey")]
        public String Prop
        {
            // Written under the JSON name PropertyKey. It has no null check, so PropertyKey must
            // be set before serializing.
            get { return this.PropertyKey.PropertySyntaxString; }
        }

        [JsonIgnore]
        public PropertyKey PropertyKey { get; set; }

        public String VisibilityExpression { get; set; }

        public String VisibilityForNewExpression { get; set; }

        public String IsReadOnlyExpression { get; set; }

        public String IsReadOnlyForNewExpression { get; set; }

        public String IsRequiredExpression { get; set; }

        public String IsRequiredForNewExpression { get; set; }

        public String IsFilterOption { get; set; }

        public String IsSortOption { get; set; }
    }
}
