using System;
using System.Data;

namespace Meldemex.Core.Data
{
    /// <summary>
    /// Implementation of BaseDbConnectionDelegateAdapter that allows a Queue to execute 
    /// an Action on an IDbConnection in a SqlConnection context
    /// </summary>
    public class ConnectionActionAdapter : BaseSqlConnectionDbConnectionDelegateAdapter
    {
        /// <summary>
        /// Non-transactional step that runs an action on the connection. The step always continues
        /// the queue.
        /// </summary>
        public ConnectionActionAdapter(Action<IDbConnection> action)
        {
            Action = action;
        }

        /// <inheritdoc />
        public override bool IsTransactional => false;

        /// <summary>
        /// The action the command adapter will execute
        /// </summary>
        public Action<IDbConnection> Action { get; private set; }

        /// <inheritdoc />
        protected override AdoCommandStatus ExecInvoke(IDbConnection connection, IDbTransaction transaction)
        {
            // The existing transaction is ignored. The action sees only the connection.
            Action.Invoke(connection);
            return AdoCommandStatus.Continue;
        }
    } 
}
