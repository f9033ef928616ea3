/*
 * Base for adapters run inside a transaction. Invoke wraps ExecInvoke with the same InfoMessage
 * subscription and returns both a transaction status and a command status, which
 * AdoQueryBuilder.ExecInTransaction uses to continue, commit or roll back.
 */
using System.Data;
using System.Data.SqlClient;

namespace Meldemex.Core.Data
{
    public abstract class BaseSqlConnectionDbTransactionalDelegateAdapter : BaseSqlConnectionDelegateAdapter, IDbTransactionalDelegateAdapter
    {
        /// <inheritdoc />
        public AdoExecStatus Invoke(IDbConnection connection, IDbTransaction transaction)
        {
            SqlConnection conn = connection as SqlConnection;
            try
            {
                if (conn != null && EventListener != null)
                {
                    conn.InfoMessage += SqlInfoMessageEventHandler;
                }

                return ExecInvoke(connection, transaction);
            }
            finally
            {
                // Removed in finally, matching the add above, so the handler lasts only one
                // invocation.
                if (conn != null && EventListener != null)
                {
                    conn.InfoMessage -= SqlInfoMessageEventHandler;
                }
            }
        }

        /// <inheritdoc />
        protected abstract AdoExecStatus ExecInvoke(IDbConnection connection, IDbTransaction transaction);
    }
}
