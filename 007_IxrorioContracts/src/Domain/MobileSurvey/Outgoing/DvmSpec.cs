/*
 * Outgoing meter spec serialized under explicit camel-case JSON names, carrying nested shunt and
 * format specs as objects.
 */
using Newtonsoft.Json;

namespace Ixrorio.Contracts.Domain.MobileSurvey.Outgoing
{
    public class DvmSpec
    {
        [JsonProperty("isManualEntryAllowed")]
        public bool? IsManualEntryAllowed { get; set; }

        [JsonProperty("minVoltageRange")]
        public string MinVoltageRange { get; set; }

        [JsonProperty("voltageType")]
        public string VoltageType { get; set; }

        /// <summary>
        /// Written as pairedSpecRef from the PropertySyntaxString of PairedSpecRef, or null when no
        /// reference is set. It has no setter, so reading JSON never fills it.
        /// </summary>
        [JsonProperty("pairedSpecRef")]
        public string PairedSpec { get { return PairedSpecRef?.PropertySyntaxString; } }

        [JsonIgnore]
        public PropertyKey PairedSpecRef { get; set; }

        [JsonProperty("onOffReading")]
        public string OnOffReading { get; set; }

        [JsonProperty("fmtReadingType")]
        public string FmtReadingType { get; set; }

        [JsonProperty("shuntSpec")]
        public ShuntSpec ShuntSpec { get; set; }

        [JsonProperty("fmtSpec")]
        public FmtSpec FmtSpec { get; set; }
    }
}
