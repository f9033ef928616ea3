/*
 * Maps a survey file summary from JSON, where the metadata arrives as a string that
 * MetadataStringConverter decodes into a sender name and a company, survey type and survey
 * hierarchy. Source and ExporterName are computed from that metadata and are not serialized.
 */
using System;
using Newtonsoft.Json;

namespace Ixrorio.Contracts.Domain.AICloud.APIContract.Incoming
{
    public class AICloudSurveyFileSummaryMetadataHierarchy
    {
	    [JsonProperty("Company")]
        public string Company { get; set; }

        /// <summary>
        /// The JSON key contains a space, so this name must match the payload exactly.
        /// </summary>
        [JsonProperty("Survey Type")]
        public string SurveyType { get; set; }

        [JsonProperty("Survey")]
        public string Survey { get; set; }

        /// <summary>
        /// Returns "COMPANY/SURVEY_TYPE/SURVEY" FSOI source identifier if property are non-null, else empty string
        /// </summary>
        [JsonIgnore]
        public string Source
        {
            get
            {
                // Only null parts give the empty string; empty strings pass through, so Company
                // "", SurveyType "Annual", Survey "S1" gives "/Annual/S1".
                if (Company == null || SurveyType == null || Survey == null)
                {
                    return "";
                }

                return $"{Company}/{SurveyType}/{Survey}";
            }
        }
    }

    public class AICloudSurveyFileSummaryMetadata
    {
        [JsonProperty("senderName")]
        public string SenderName { get; set; }

        [JsonProperty("hierarchy")]
        public AICloudSurveyFileSummaryMetadataHierarchy Hierarchy { get; set; }
    }

    public class AICloudSurveyFileSummary
    {
        [JsonProperty("guid")]
        public Guid Id { get; set; }

        [JsonProperty("filename")]
        public string SurveyName { get; set; }

        [JsonIgnore]
        public string Source => Metadata?.Hierarchy?.Source;

        [JsonProperty("bucket")]
        public string Bucket { get; set; }

        [JsonProperty("last_modified")]
        public DateTimeOffset? ExportedDate { get; set; }

        [JsonIgnore]
        public string ExporterName => Metadata?.SenderName;

        [JsonConverter(typeof(MetadataStringConverter))]
        [JsonProperty("metadata")]
        public AICloudSurveyFileSummaryMetadata Metadata { get; set; }

    }
}
