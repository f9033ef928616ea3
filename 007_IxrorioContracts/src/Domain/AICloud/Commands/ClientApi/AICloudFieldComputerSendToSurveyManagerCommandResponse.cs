/*
 * Send response on the shared base that adds FileNameConflictFound, which stays false unless the
 * handler sets it.
 */
using Meldemex.Core.Commands;

namespace Ixrorio.Contracts.Domain.AICloud.Commands.ClientApi
{
    public class AICloudFieldComputerSendToSurveyManagerCommandResponse : AICloudUniversalCommandResponseBase
    {
        public AICloudFieldComputerSendToSurveyManagerCommandResponse(CommandResult internalResult) : base(internalResult)
        {

        }
        public bool FileNameConflictFound { get; set; }
    }
}
