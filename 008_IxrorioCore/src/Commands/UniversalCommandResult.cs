/*
 * Settable result returned by command handlers: status, error message and validation outcome.
 */
using Meldemex.Core.Commands;

namespace Ixrorio.Core.Commands
{
    public class UniversalCommandResult : IUniversalCommandResult
    {
        public CommandStatus Status { get; set; }

        public string ErrorMessage { get; set; }

        public ValidationResult Validation { get; set; }
    }
}
