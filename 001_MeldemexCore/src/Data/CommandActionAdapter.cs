using System;
using System.Data;

namespace Meldemex.Core.Data
{
    /// <summary>
    /// Implementation of BaseDbConnectionDelegateAdapter that allows a Queue to execute an Action on an instance 
    /// of a command in a SqlConnection context
    /// </summary>
    public class CommandActionAdapter : BaseSqlConnectionDbConnectionDelegateAdapter
    {
        /// <summary>
        /// Non-transactional step that gets a fresh command, enlisted in any transaction supplied
        /// to the builder.
        /// </summary>
        public CommandActionAdapter(Action<IDbCommand> action)
        {
            Action = action;
        }

        /// <inheritdoc />
        public override bool IsTransactional => false;

        /// <summary>
        /// The Action the command adapter will execute.
        /// </summary>
        public Action<IDbCommand> Action { get; private set; }

        /// <inheritdoc />
        protected override AdoCommandStatus ExecInvoke(IDbConnection connection, IDbTransaction transaction)
        {
            using (IDbCommand command = connection.CreateCommand())
            {
                // A SqlCommand must be given the connection's pending transaction explicitly or it
                // fails to execute. A null value here means no transaction.
                command.Transaction = transaction;
                Action.Invoke(command);
                return AdoCommandStatus.Continue;
            }
        }
    } 
}
