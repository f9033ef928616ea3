/*
 * Runs an action against one database command inside a transaction. Each call creates a fresh
 * boundary and resolves the command factory from the transaction's container, so the command is
 * enlisted. The command is disposed once the action returns. The action receives the
 * TransactionArgs to request rollback.
 */
using System;
using System.Data;
using Meldemex.Core.Container;

namespace Meldemex.Core.Data
{
    public class TransactionalDbCommandBoundary : ITransactionalDbCommandBoundary
    {
        private readonly IFactory<ITransactionBoundary> _transactionBoundaryFactory;

        public TransactionalDbCommandBoundary(IFactory<ITransactionBoundary> transactionBoundaryFactory)
        {
            _transactionBoundaryFactory = transactionBoundaryFactory;
        }

        public T Execute<T>(Func<IDbCommand, TransactionArgs, T> action)
        {
            return _transactionBoundaryFactory
                .Create()
                .Execute(
                    (c, targs) =>
                        {
                            // CreateNew gives the command the one-hour timeout and no cancel
                            // registration.
                            using (var cmd = c.Get<IDbCommandFactory>().CreateNew())
                            {
                                return action(cmd, targs);
                            }
                        });
        }

        public T Execute<T>(Func<IDbCommand, TransactionArgs, T> action, IsolationLevel isolationLevel)
        {
            return _transactionBoundaryFactory
                .Create()
                .Execute(
                    (c, targs) =>
                    {
                        // Same as the overload above, but the requested isolation level is passed
                        // to the boundary.
                        using (var cmd = c.Get<IDbCommandFactory>().CreateNew())
                        {
                            return action(cmd, targs);
                        }
                    },
                    isolationLevel);
        }
    }
}
