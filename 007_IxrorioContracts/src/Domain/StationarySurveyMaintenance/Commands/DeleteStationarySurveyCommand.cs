/*
 * Identifies a stationary survey to delete by its id.
 */
using System;

namespace Ixrorio.Contracts.Domain.StationarySurveyMaintenance.Commands
{
    public class DeleteStationarySurveyCommand
    {
        public Guid SurveyId { get; set; }
    }
}
