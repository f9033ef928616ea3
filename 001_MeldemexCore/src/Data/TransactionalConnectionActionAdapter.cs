/*
 * Wraps a caller's action that receives the connection and the current transaction, and is queued
 * by the ExecT overload. An action has no result, so a normal return reports Continue for both
 * statuses and the transaction group goes on, while an exception propagates.
 */
using System;
using System.Data;

namespace Meldemex.Core.Data
{
    public class TransactionalConnectionActionAdapter : BaseSqlConnectionDbTransactionalDelegateAdapter
    {
        public TransactionalConnectionActionAdapter(Action<IDbConnection, IDbTransaction> action)
        {
            Action = action;
        }
        
        /// <inheritdoc />
        public override bool IsTransactional => true;

        /// <summary>
        /// The action the command adapter will execute.
        /// </summary>
        public Action<IDbConnection, IDbTransaction> Action { get; private set; }

        /// <inheritdoc />
        protected override AdoExecStatus ExecInvoke(IDbConnection connection, IDbTransaction transaction)
        {
            // When run through AdoQueryBuilder, the transaction is either the caller's or one
            // begun by the builder for this group.
            Action.Invoke(connection, transaction);
            return new AdoExecStatus
            {
                TransactionStatus = AdoTransactionStatus.Continue,
                CommandStatus = AdoCommandStatus.Continue
            };
        }
    } 
}
