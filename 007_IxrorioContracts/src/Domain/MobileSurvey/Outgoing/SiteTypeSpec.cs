/*
 * Outgoing site type definition: code, name, completion expressions, information and inspection
 * prompts, maintenance event specs and sub-site types.
 */
using Newtonsoft.Json;
using System;
using System.Linq;

namespace Ixrorio.Contracts.Domain.MobileSurvey.Outgoing
{
    public class SiteTypeSpec
    {
        public String Code { get; set; }

        public String Name { get; set; }

        public String IsCompleteExpression { get; set; }

        public String IsCompleteForNewExpression { get; set; }

        [JsonProperty("ShowCasePrompts")]
        public String[] FlattenedShowCasePrompts
        {
            // Serialized as ShowCasePrompts by mapping each key to its PropertySyntaxString;
            // ShowCasePrompts must be non-null, or Select throws during serialization.
            get { return ShowCasePrompts.Select(key => key.PropertySyntaxString).ToArray(); }
        }

        [JsonIgnore]
        public PropertyKey[] ShowCasePrompts { get; set; }

        public SiteTypePrompt[] InformationSiteTypePrompts { get; set; }

        public SiteTypePrompt[] InspectionSiteTypePrompts { get; set; }

        public MaintenanceEventSpec[] MaintenanceEventSpecs { get; set; }

        public SubSiteTypeSpec[] SubSiteTypeSpecs { get; set; }
    }
}
