using System;
using System.Data;

namespace Meldemex.Core.Data
{
    /// <summary>
    /// Queue an Func`IDbCommand, AdoQueryBuilderExecStatus` to be executed within the context of a SqlCommand from
    /// from a SqlConnection and SqlTransaction.
    /// </summary>
    public class TransactionalCommandExecStatusFuncAdapter : BaseSqlConnectionDbTransactionalDelegateAdapter
    {
        /// <summary>
        /// Transactional step that gets an enlisted command and returns both the transaction and
        /// command statuses.
        /// </summary>
        public TransactionalCommandExecStatusFuncAdapter(Func<IDbCommand, AdoExecStatus> func)
        {
            Func = func;
        }

        /// <inheritdoc />
        public override bool IsTransactional => true;

        /// <summary>
        /// The func to execute
        /// </summary>
        public Func<IDbCommand, AdoExecStatus> Func { get; private set; }
        protected override AdoExecStatus ExecInvoke(IDbConnection connection, IDbTransaction transaction)
        {
            AdoExecStatus status;
            using (IDbCommand command = connection.CreateCommand())
            {
                command.Transaction = transaction;
                // The status is captured before the command is disposed and returned after the
                // using block.
                status = Func.Invoke(command);
            }

            return status;
        }
    } 
}
