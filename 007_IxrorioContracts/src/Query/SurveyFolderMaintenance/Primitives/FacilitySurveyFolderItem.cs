/*
 * Survey folder row: its Guid, survey name, start and end dates, and a TimeBetweenSurveysId Guid.
 */
using System;

namespace Ixrorio.Contracts.Query.SurveyFolderMaintenance.Primitives
{
    public class FacilitySurveyFolderItem
    {
        public Guid Id { get; set; }

        public string FacilitySurveySurveyName { get; set; }

        public DateTime FacilitySurveyStartDate { get; set; }

        public DateTime FacilitySurveyEndDate { get; set; }

        public Guid TimeBetweenSurveysId { get; set; }
    }
}
