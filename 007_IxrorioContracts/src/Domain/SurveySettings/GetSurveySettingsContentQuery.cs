/*
 * Asks for the survey settings content that belongs to the given settings id.
 */
using System;

namespace Ixrorio.Contracts.Domain.SurveySettings
{
    #region Query
    public class GetSurveySettingsContentQuery
    {
        public Guid SurveySettingsId { get; set; }
    }
    #endregion
}
