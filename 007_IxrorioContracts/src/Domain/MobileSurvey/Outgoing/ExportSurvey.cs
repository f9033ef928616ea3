/*
 * Top-level outgoing survey document: assignments, name, send time, and the site type, prompt and
 * site instance specs.
 */
using Newtonsoft.Json;
using System;

namespace Ixrorio.Contracts.Domain.MobileSurvey.Outgoing
{
    public class ExportSurvey
    {
        [JsonProperty("version")]
        public String Version { get; } = "6";

        [JsonProperty("assignments")]
        public Assignment[] Assignments { get; set; }

        [JsonProperty("name")]
        public String Name { get; set; }

        [JsonProperty("sendDateTime")]
        public DateTimeOffset SendDateTime { get; set; }

        public SiteTypeSpec[] SiteTypeSpecs { get; set; }

        public PromptSpec[] PromptSpecs { get; set; }

        public SiteInstance[] SiteInstances { get; set; }

        public String LocationSpecRefParent { get; set; }
    }
}
