/*
 * Result that gives the right-of-way Guid and pipeline Guid for a survey folder.
 */
using System;


namespace Ixrorio.Contracts.Query.ContinuousSurvey
{
    public class GetContinuousSurveyFolderResult
    {
        public Guid RightOfWayId { get; set; }
        public Guid PipelineId { get; set; }
    }
}
