using System;
using System.Data;

namespace Meldemex.Core.Data
{
    /// <summary>
    /// Implementation of BaseDbConnectionDelegateAdapter that allows a Queue to execute a Func`IDbCommand, AdoCommandStatus` 
    /// instance of a command
    /// in a SqlConnection context
    /// </summary>
    public class CommandFuncAdapter : BaseSqlConnectionDbConnectionDelegateAdapter
    {
        /// <summary>
        /// Like CommandActionAdapter, but the func's status can stop the queue.
        /// </summary>
        public CommandFuncAdapter(Func<IDbCommand, AdoCommandStatus> func)
        {
            Func = func;
        }

        /// <inheritdoc />
        public override bool IsTransactional => false;

        /// <summary>
        /// The Func the command adapter will execute.  It returns a value the Builder uses to determine
        /// whether to proceed with command execution or stop it.
        /// </summary>
        public Func<IDbCommand, AdoCommandStatus> Func { get; private set; }

        /// <inheritdoc />
        protected override AdoCommandStatus ExecInvoke(IDbConnection connection, IDbTransaction transaction)
        {
            // The command is disposed when the step ends, so the func must not keep it.
            using (IDbCommand command = connection.CreateCommand())
            {
                // This is required when the builder was initialized with an existing transaction.
                command.Transaction = transaction;
                return Func.Invoke(command);
            }
        }
    } 
}
