using System;
using System.Data;

namespace Meldemex.Core.Data
{
    /// <summary>
    /// Queue an Func(IDbConnection,IDbTransaction,AdoTransactionStatus) to be executed within the context of a
    /// SqlConnection/SqlTransaction.
    /// </summary>
    public class TransactionalTransactionStatusFuncAdapter : BaseSqlConnectionDbTransactionalDelegateAdapter
    {
        /// <summary>
        /// Transactional step whose func decides the transaction outcome. The command status is
        /// always Continue.
        /// </summary>
        public TransactionalTransactionStatusFuncAdapter(Func<IDbConnection, IDbTransaction, AdoTransactionStatus> func)
        {
            Func = func;
        }

        /// <inheritdoc />
        public override bool IsTransactional => true;

        /// <summary>
        /// The func to execute
        /// </summary>
        public Func<IDbConnection, IDbTransaction, AdoTransactionStatus> Func { get; private set; }

        protected override AdoExecStatus ExecInvoke(IDbConnection connection, IDbTransaction transaction)
        {
            // A Rollback or Commit returned here ends the current transaction group. Later
            // transactional steps then start a new transaction.
            return new AdoExecStatus
            {
                TransactionStatus = Func.Invoke(connection, transaction),
                CommandStatus = AdoCommandStatus.Continue
            };
        }
    } 
}
