/*
 * List response on the shared base, with Status and ErrorMessage from the wrapped result and the
 * returned summaries in CompletedSurveySummaries.
 */
using Meldemex.Core.Commands;
using Ixrorio.Contracts.Domain.AICloud.APIContract.Incoming;

namespace Ixrorio.Contracts.Domain.AICloud.Commands.ClientApi
{
    public class AICloudGetCompletedSurveyListCommandResponse : AICloudUniversalCommandResponseBase
    {
        public AICloudGetCompletedSurveyListCommandResponse(CommandResult internalResult) : base(internalResult)
        {

        }
        public AICloudSurveyFileSummary[] CompletedSurveySummaries { get; set; }
    }
}
