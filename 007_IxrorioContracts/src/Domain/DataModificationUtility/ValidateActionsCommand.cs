/*
 * Holds the validation request with the move actions to check, and its result. In the result,
 * Status and ErrorMessage are fixed at construction, while IsValid is set separately and stays
 * false until assigned.
 */
using System;

namespace Ixrorio.Contracts.Domain.DataModificationUtility
{
    public class ValidateActionsCommand
    {
        public DataModMoveAction[] Actions { get; set; }
    }
    public class ValidateActionsResult : Ixrorio.Core.Commands.IUniversalCommandResult
    {
        public ValidateActionsResult(Meldemex.Core.Commands.CommandStatus status, String errorMessage)
        {
            Status = status;
            ErrorMessage = errorMessage;
        }


        public bool IsValid { get; set; }

        #region IUniversalCommandResult Members

        public Meldemex.Core.Commands.CommandStatus Status { get; }

        public string ErrorMessage { get; }

        #endregion
    }

}
