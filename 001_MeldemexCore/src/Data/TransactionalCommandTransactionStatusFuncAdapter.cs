using System;
using System.Data;

namespace Meldemex.Core.Data
{
    /// <summary>
    /// Queue an Func`IDbCommand, AdoTransactionStatus` to be executed within the context of a SqlCommand from
    /// from a SqlConnection and SqlTransaction.
    /// </summary>
    public class TransactionalCommandTransactionStatusFuncAdapter : BaseSqlConnectionDbTransactionalDelegateAdapter
    {
        /// <summary>
        /// Transactional step that gets a command already enlisted in the transaction, and returns
        /// the transaction outcome.
        /// </summary>
        public TransactionalCommandTransactionStatusFuncAdapter(Func<IDbCommand, AdoTransactionStatus> func)
        {
            Func = func;
        }

        /// <inheritdoc />
        public override bool IsTransactional => true;

        /// <summary>
        /// The func to execute
        /// </summary>
        public Func<IDbCommand, AdoTransactionStatus> Func { get; private set; }

        /// <inheritdoc />
        protected override AdoExecStatus ExecInvoke(IDbConnection connection, IDbTransaction transaction)
        {
            AdoExecStatus status = new AdoExecStatus();
            using (IDbCommand command = connection.CreateCommand())
            {
                // The transaction passed in is either the builder's own or the one supplied
                // externally.
                command.Transaction = transaction;
                status.TransactionStatus = Func.Invoke(command);
                // The func cannot stop the queue. Only its transaction status is used.
                status.CommandStatus = AdoCommandStatus.Continue;
                return status;
            }
        }
    } 
}
