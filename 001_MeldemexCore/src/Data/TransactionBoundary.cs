/*
 * Runs a delegate inside a database transaction, joining an existing one when it can. ExecuteInner
 * picks one of three paths. An open connection and transaction in the container are reused; an
 * open connection without a transaction gets a new one; otherwise a new SqlConnection is opened
 * from the settings for this call only. A new transaction gets a child container holding the
 * connection, transaction, TransactionArgs and isolation level, and the delegate receives that
 * container. The delegate requests rollback through TransactionArgs; otherwise the overridable
 * Commit hook commits.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Meldemex.Core.Bootstrap;
using Meldemex.Core.Container;

namespace Meldemex.Core.Data
{
    public class TransactionBoundary : ITransactionBoundary
    {
        private readonly IContainer container;
        private readonly IConnectionSettings connectionSettings;
        private readonly IDefaultIsolationLevel defaultIsolationLevel;

        public TransactionBoundary(IContainer container, IConnectionSettings connectionSettings, IDefaultIsolationLevel defaultIsolationLevel)
        {
            this.container = container;
            this.connectionSettings = connectionSettings;
            this.defaultIsolationLevel = defaultIsolationLevel;
        }

        public virtual TResult Execute<TResult>(Func<IContainer, TransactionArgs, TResult> action, IsolationLevel isolationLevel)
        {
            return ExecuteInner(action, isolationLevel);
        }

        public virtual TResult Execute<TResult>(Func<IContainer, TransactionArgs, TResult> action)
        {
            return ExecuteInner(action, defaultIsolationLevel.IsolationLevel);
        }

        public virtual void Execute(Action<IContainer, TransactionArgs> action, IsolationLevel isolationLevel)
        {
            // The action is wrapped so it fits the result-returning path; the returned true is
            // discarded.
            ExecuteInner(
                (c, targs) =>
                    {
                        action(c, targs);
                        return true;
                    }, isolationLevel);
        }

        public void Execute(Action<IContainer, TransactionArgs> action)
        {
            ExecuteInner(
                (c, targs) =>
                    {
                        action(c, targs);
                        return true;
                    }, defaultIsolationLevel.IsolationLevel);
        }

        protected virtual void Commit(Action commitAction, Action rollbackAction)
        {
            // The default only commits; overrides also receive the transaction's Rollback to use
            // as they need.
            commitAction();
        }


        private TResult ExecuteInner<TResult>(Func<IContainer, TransactionArgs, TResult> action, IsolationLevel isolationLevel)
        {
            IDbConnection conn;

            // A registered connection that is not open is ignored, and a new connection is used
            // instead.
            if (container.TryGet(out conn) && conn.State == ConnectionState.Open)
            {
                return ExecuteInExistingConnection(action, isolationLevel, conn);
            }

            TResult result;
            // The connection is disposed only after the transaction has committed or rolled back.
            using (SqlConnection newConn = new SqlConnection(connectionSettings.ConnectionString))
            {
                newConn.Open();
                result = ExecuteInTransaction(newConn, action, isolationLevel);
            }

            return result;
        }

        private TResult ExecuteInExistingConnection<TResult>(Func<IContainer, TransactionArgs, TResult> action, IsolationLevel isolationLevel, IDbConnection existingConnection)
        {
            IDbTransaction existingTransaction;

            if (container.TryGet<IDbTransaction>(out existingTransaction))
            {
                // Joining keeps the existing transaction's isolation level; the requested level is
                // not applied.
                return ExecuteInExistingTransaction(action, existingTransaction);
            }

            return ExecuteInTransaction(existingConnection, action, isolationLevel);
        }

        private TResult ExecuteInExistingTransaction<TResult>(Func<IContainer, TransactionArgs, TResult> action, IDbTransaction existingTransaction)
        {
            TransactionArgs targs;
            if (container.TryGet(out targs)) //use the existing transaction args if present, otherwise a newly created one.
            {
                // Shared args leave the rollback to whoever started the transaction, which checks
                // them after its own action.
                return action(container, targs);
            }

            var localTargs = new TransactionArgs();
            var result = action(container, localTargs);

            if (localTargs.IsRollbackSet)
            {
                // Without shared args, an inner rollback request rolls the outer transaction back
                // immediately.
                existingTransaction.Rollback();
            }

            return result;
        }

        private TResult ExecuteInTransaction<TResult>(IDbConnection conn, Func<IContainer, TransactionArgs, TResult> action, IsolationLevel isolationLevel)
        {
            var actualIsolationLevel = new SetableIsolationLevel(isolationLevel);

            TResult result;

            using (var tran = conn.BeginTransaction(actualIsolationLevel.IsolationLevel))
            {
                var transactionArgs = new TransactionArgs();

                // Lookups use the boundary's injected container, so a nested boundary joins this
                // transaction only when it is built from this child container.
                var transactionContainer = container.CreateChildContainer(
                    c =>
                        {
                            c.Set<IDbConnection>(x => conn);
                            c.Set(x => tran);
                            c.Set(x => transactionArgs);
                            c.Set<IDefaultIsolationLevel>(x => actualIsolationLevel);
                        });

                // If the action throws, neither commit nor rollback runs here; the exception
                // leaves the using block, which disposes the uncommitted transaction.
                result = action(transactionContainer, transactionArgs);

                if (transactionArgs.IsRollbackSet)
                {
                    tran.Rollback();
                }
                else
                {
                    Commit(tran.Commit, tran.Rollback);
                }
            }
            return result;
        }
    }
}
