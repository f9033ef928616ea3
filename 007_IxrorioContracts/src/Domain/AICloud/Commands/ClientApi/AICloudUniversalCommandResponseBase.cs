/*
 * Base for client API responses. Status and ErrorMessage are read from InternalResult on each
 * access, and because its setter is public, assigning a new result changes both.
 */
using Meldemex.Core.Commands;
using Ixrorio.Core.Commands;

namespace Ixrorio.Contracts.Domain.AICloud.Commands.ClientApi
{
    public abstract class AICloudUniversalCommandResponseBase : IUniversalCommandResult
    {
        public AICloudUniversalCommandResponseBase(CommandResult internalResult)
        {
            InternalResult = internalResult;
        }

        public CommandResult InternalResult { get; set; }
        public CommandStatus Status => InternalResult.Status;
        public string ErrorMessage => InternalResult.ErrorMessage;
    }
}
