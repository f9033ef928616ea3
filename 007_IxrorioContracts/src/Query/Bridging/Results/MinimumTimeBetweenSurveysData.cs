/*
 * Immutable data for minimum time between surveys: the public readonly fields are set once in the
 * constructor and cannot change afterwards.
 */
using System;

namespace Ixrorio.Contracts.Query.Bridging.Results
{
    public class MinimumTimeBetweenSurveysData
    {
        public readonly Guid? FacilityId;
        public readonly string BaseFacilityCode;
        public readonly Guid? MinimumAnnualTimeBetweenSurveys;
        public readonly Guid? MinimumPeriodicTimeBetweenSurveys;

        /// <summary>
        /// Assigns all four arguments unchanged with no checks, so null values pass straight
        /// through.
        /// </summary>
        public MinimumTimeBetweenSurveysData(Guid? facilityId, string baseFacilityCode, Guid? minimumAnnualTimeBetweenSurveys, Guid? minimumPeriodicTimeBetweenSurveys)
        {
            FacilityId = facilityId;
            BaseFacilityCode = baseFacilityCode;
            MinimumAnnualTimeBetweenSurveys = minimumAnnualTimeBetweenSurveys;
            MinimumPeriodicTimeBetweenSurveys = minimumPeriodicTimeBetweenSurveys;
        }
    }
}
