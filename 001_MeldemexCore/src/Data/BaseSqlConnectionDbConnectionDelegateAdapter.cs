/*
 * Base for non-transactional adapters. Invoke attaches the listener to a SqlConnection's
 * InfoMessage event for the duration of ExecInvoke, then passes the subclass's command status back
 * to the builder.
 */
using System.Data;
using System.Data.SqlClient;

namespace Meldemex.Core.Data
{
    /// <summary>
    /// Provides base functionality for SqlConnectionDbConnection IDbDelegateAdapter
    /// </summary>
    public abstract class BaseSqlConnectionDbConnectionDelegateAdapter : BaseSqlConnectionDelegateAdapter, IDbConnectionDelegateAdapter
    {
        /// <inheritdoc />
        public AdoCommandStatus Invoke(IDbConnection connection, IDbTransaction transaction)
        {
            // A connection that is not a SqlConnection, or a null listener, skips the
            // subscription, so only ExecInvoke runs.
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
                // Removed in finally so a throwing command does not leave the handler attached to
                // a connection that may be reused.
                if (conn != null && EventListener != null)
                {
                    conn.InfoMessage -= SqlInfoMessageEventHandler;
                }
            }
        }

        /// <inheritdoc />
        protected abstract AdoCommandStatus ExecInvoke(IDbConnection connection, IDbTransaction transaction);
    }
}
