/*
 * Wraps a CommandResult, forwarding Status and ErrorMessage to it, and adds an
 * AuthenticationRequired flag that defaults to false. InternalResult is get-only, so it must be
 * non-null at construction for those two members to be read.
 */
using Meldemex.Core.Commands;
using Ixrorio.Core.Commands;

namespace Ixrorio.Contracts.Domain.AICloud.Commands.Authentication
{
    public class AICloudCheckAuthenticatedCommandResponse : IUniversalCommandResult
    {
        public AICloudCheckAuthenticatedCommandResponse(CommandResult internalResult)
        {
            InternalResult = internalResult;
        }

        public bool AuthenticationRequired { get; set; }

        public CommandResult InternalResult { get; }
        
        public CommandStatus Status => InternalResult.Status;
        public string ErrorMessage => InternalResult.ErrorMessage;

        
    }
}
