using System;
using System.Data;

namespace Meldemex.Core.Data
{
    /// <summary>
    /// Queue an Action to be executed within the context of a SqlCommand from
    /// from a SqlConnection and SqlTransaction.
    /// </summary>
    public class TransactionalCommandActionAdapter : BaseSqlConnectionDbTransactionalDelegateAdapter
    {
        /// <summary>
        /// Transactional step that gets an enlisted command and always reports Continue for both
        /// statuses.
        /// </summary>
        public TransactionalCommandActionAdapter(Action<IDbCommand> action)
        {
            Action = action;
        }
        /// <inheritdoc />
        public override bool IsTransactional => true;

        /// <summary>
        /// The Action the command adapter will execute
        /// </summary>
        public Action<IDbCommand> Action { get; private set; }
        
        /// <inheritdoc />
        protected override AdoExecStatus ExecInvoke(IDbConnection connection, IDbTransaction transaction)
        {
            AdoExecStatus status = new AdoExecStatus();
            using (IDbCommand command = connection.CreateCommand())
            {
                command.Transaction = transaction;
                Action.Invoke(command);
                status.TransactionStatus = AdoTransactionStatus.Continue; 
                status.CommandStatus = AdoCommandStatus.Continue;
            }

            return status;
        }
    } 
}
