using System;
using Ixrorio.Core.Primitives;
using Ixrorio.Contracts.Query.ContinuousSurvey;
// ReSharper disable CheckNamespace
namespace Ixrorio.Contracts.Query.ContinuousSurvey
{
    /// <summary>
    /// A query for finding the range of station numbers for a survey within a survey folder
    /// </summary>
    public class SurveyRangeDataQuery 
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public SurveyRangeDataQuery(Guid surveyId, FacilityCode facilityCode, string locationIdentifier)
        {
            SurveyId = surveyId;
            FacilityCode = facilityCode;
            LocationIdentifier = locationIdentifier;
        }

        /// <summary>
        /// The id of the survey from which to append
        /// </summary>
        public Guid SurveyId { get; set; }

        /// <summary>
        /// The facility code
        /// </summary>
        public FacilityCode FacilityCode { get; set; }

        /// <summary>
        /// The row code from which to find the series range
        /// </summary>
        public string LocationIdentifier { get; set; }

    }
}
