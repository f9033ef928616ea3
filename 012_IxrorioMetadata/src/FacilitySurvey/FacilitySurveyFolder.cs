/*
 * Holds one survey folder record with its start and end dates, survey name, linked
 * time-between-surveys id and a soft-delete flag. Its Id comes from Entity.
 */
using System;
using Ixrorio.Core;
using Ixrorio.Core.Domain;

namespace Ixrorio.Metadata.FacilitySurvey
{
    public class FacilitySurveyFolder : Entity, IAggregateRoot
    {
        public virtual DateTime FacilitySurveyStartDate { get; set; }
        public virtual DateTime FacilitySurveyEndDate { get; set; }
        public virtual string FacilitySurveySurveyName { get; set; }
        public virtual Guid TimeBetweenSurveysId { get; set; }
        public virtual Boolean IsDeleted { get; set; }
    }
}
