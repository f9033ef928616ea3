using System;
using System.Data;

namespace Meldemex.Core.Data
{
    /// <summary>
    /// Implementation of BaseDbConnectionDelegateAdapter that allows a Queue to execute a Func`IDbCommand, AdoCommandStatus` in a SqlConnection context
    /// </summary>
    public class ConnectionFuncAdapter : BaseSqlConnectionDbConnectionDelegateAdapter
    {
        /// <summary>
        /// Non-transactional step whose func result decides whether the builder runs the rest of
        /// the queue.
        /// </summary>
        public ConnectionFuncAdapter(Func<IDbConnection, AdoCommandStatus> func)
        {
            Func = func;
        }

        /// <inheritdoc />
        public override bool IsTransactional => false;

        /// <summary>
        /// The Func the command adapter will execute.  It returns a value the Builder uses to determine
        /// whether to proceed or stop command execution
        /// </summary>
        public Func<IDbConnection, AdoCommandStatus> Func { get; private set; }

        /// <inheritdoc />
        protected override AdoCommandStatus ExecInvoke(IDbConnection connection, IDbTransaction transaction)
        {
            // Returning any status other than Continue stops ExecInConnection. The steps still
            // queued are then discarded when the builder resets.
            return Func.Invoke(connection);
        }
    } 
}
