/*
 * Wraps the DataModMoveAction array to execute; null unless set.
 */
namespace Ixrorio.Contracts.Domain.DataModificationUtility
{
    public class ExecuteActionsCommand
    {
        public DataModMoveAction[] Actions { get; set; }
    }
}
