using System;
using System.Data;

namespace Meldemex.Core.Data
{
    /// <summary>
    /// Queue an Func(IDbConnection,IDbTransaction,AdoQueryBuilderExecStatus) to be executed within the context of a
    /// SqlConnection/SqlTransaction.
    /// </summary>
    public class TransactionalExecStatusFuncAdapter : BaseSqlConnectionDbTransactionalDelegateAdapter
    {
        /// <summary>
        /// Transactional step whose func controls both the transaction outcome and whether the
        /// queue continues.
        /// </summary>
        public TransactionalExecStatusFuncAdapter(Func<IDbConnection, IDbTransaction, AdoExecStatus> func)
        {
            Func = func;
        }
        
        /// <inheritdoc />
        public override bool IsTransactional => true;

        /// <summary>
        /// The func to execute
        /// </summary>
        public Func<IDbConnection, IDbTransaction, AdoExecStatus> Func { get; private set; }
        protected override AdoExecStatus ExecInvoke(IDbConnection connection, IDbTransaction transaction)
        {
            // This is the only connection-level step that can stop the whole queue from inside a
            // transaction.
            return Func.Invoke(connection, transaction);
        }
    } 
}
