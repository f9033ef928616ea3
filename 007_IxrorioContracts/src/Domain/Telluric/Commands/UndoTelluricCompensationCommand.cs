/*
 * Lists the compensation runs to undo, flagged as continuous or not, with an optional survey
 * folder.
 */
using System;

namespace Ixrorio.Contracts.Domain.Telluric.Commands
{
    public class UndoTelluricCompensationCommand
    {
        public Guid[] CompensationRunIds { get; set; }
        public bool IsContinuous { get; set; }
        public Guid? SurveyFolderId { get; set; }
    }
}
