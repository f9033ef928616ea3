/*
 * Holds references to the shunt factor, rating and resistance specs as PropertyKey objects and
 * writes them to JSON as their PropertySyntaxString forms.
 */
using Newtonsoft.Json;

namespace Ixrorio.Contracts.Domain.MobileSurvey.Outgoing
{
    public class ShuntSpec
    {
        /// <summary>
        /// Each string property is read-only and yields null when its matching reference is unset.
        /// </summary>
        [JsonProperty("factorSpecRef")]
        public string FactorSpec { get { return FactorSpecRef?.PropertySyntaxString; } }

        [JsonProperty("ratingSpecRef")]
        public string RatingSpec { get { return RatingSpecRef?.PropertySyntaxString; } }

        [JsonProperty("resistanceSpecRef")]
        public string ResistanceSpec { get { return ResistanceSpecRef?.PropertySyntaxString; } }

        [JsonIgnore]
        public PropertyKey FactorSpecRef { get; set; }
        [JsonIgnore]
        public PropertyKey RatingSpecRef { get; set; }
        [JsonIgnore]
        public PropertyKey ResistanceSpecRef { get; set; }
    }
}
