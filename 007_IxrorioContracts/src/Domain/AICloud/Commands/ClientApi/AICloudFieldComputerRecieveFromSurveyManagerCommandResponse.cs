/*
 * Receive response on AICloudUniversalCommandResponseBase, so Status and ErrorMessage come from
 * the wrapped CommandResult; the downloaded surveys go in CompletedSurveys.
 */
using Meldemex.Core.Commands;
using Ixrorio.Contracts.Domain.AICloud.APIContract.Incoming;

namespace Ixrorio.Contracts.Domain.AICloud.Commands.ClientApi
{
    public class AICloudFieldComputerRecieveFromSurveyManagerCommandResponse : AICloudUniversalCommandResponseBase
    {
        public AICloudFieldComputerRecieveFromSurveyManagerCommandResponse(CommandResult internalResult) : base(internalResult)
        {
            
        }
        public AICloudDownloadedSurvey[] CompletedSurveys { get; set; }
    }
}
