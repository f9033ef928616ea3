using System;

namespace Ixrorio.Contracts.Domain.Telluric.Commands
{
    /// <summary>
    /// Marks inspections by creating runs, and associates these inspections with new runs
    /// </summary>
    public class MakeTelluricCompensationRequiredCommand
    {
        /// <summary>
        /// Gets or sets the inspections to associate with new runs
        /// </summary>
        public Guid[] InspectionIds { get; set; }

        /// <summary>
        /// Gets or sets the pipeline ids that inspections belongs to
        /// </summary>
        public Guid[] PipelineIds { get; set; }

        /// <summary>
        /// Marks the inspections for telluric compensation
        /// </summary>
        public bool TelluricCompensationRequired { get; set; }
        /// <summary>
        /// Nullable, so the request may carry no folder.
        /// </summary>
        public Guid? CISurveyFolderId { get; set; }
    }
}
