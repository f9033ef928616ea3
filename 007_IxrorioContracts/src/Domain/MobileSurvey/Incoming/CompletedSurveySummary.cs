/*
 * JSON-mapped summary of a completed survey: ids, file name, survey and sender names, the user, a
 * site count and approval details. Each JsonProperty attribute fixes the camelCase key that
 * Newtonsoft.Json reads and writes, so renaming a C# property leaves the wire format unchanged,
 * while editing an attribute string changes it.
 */
using Newtonsoft.Json;
using System;

namespace Ixrorio.Contracts.Domain.MobileSurvey.Incoming
{
    public class CompletedSurveySummary
    {
        [JsonProperty("surveyId")]
        public Guid SurveyId { get; set; }
        [JsonProperty("userAssignmentId")]
        public Guid UserAssignmentId { get; set; }
        [JsonProperty("surveyFile")]
        public string SurveyFile { get; set; }
        [JsonProperty("surveyName")]
        public string SurveyName { get; set; }
        [JsonProperty("originalSurveyName")]
        public string OriginalSurveyName { get; set; }
        [JsonProperty("ixrorioSenderName")]
        public string IxrorioSenderName { get; set; }
        [JsonProperty("concentricUserId")]
        public Guid ConcentricUserId { get; set; }
        [JsonProperty("concentricUsername")]
        public string ConcentricUsername { get; set; }
        [JsonProperty("siteCount")]
        public int SiteCount { get; set; }
        [JsonProperty("approverName")]
        public string ApproverName { get; set; }
        /// <summary>
        /// DateTimeOffset keeps the offset carried in the JSON timestamp; a missing key leaves the
        /// default value, just as a missing siteCount leaves 0.
        /// </summary>
        [JsonProperty("approvalDateTime")]
        public DateTimeOffset ApprovalDateTime { get; set; }
    }
}
