/*
 * Collects database work as a queue of delegate adapters and runs it on one connection. The queue
 * runs right after each Exec, ExecCmd, ExecT or ExecTCmd call, or, when deferred execution is set,
 * only when the parameterless Exec is called. Init chooses between a connection string and a
 * caller's connection with an optional transaction: for a string, each run opens and disposes its
 * own SqlConnection, while a caller's connection and transaction are used as given. During a run,
 * consecutive transactional adapters share one transaction, the other adapters run on the
 * connection directly, and a status other than Continue stops the run. Every run ends by
 * re-initializing with the same settings, which empties the queue.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace Meldemex.Core.Data
{
    public class AdoQueryBuilder: IAdoQueryBuilder
    {
        /// <summary>
        /// Pending adapters in call order; ExecInConnection peeks at the head to decide whether it
        /// and the items right after it run inside a transaction.
        /// </summary>
        private readonly Queue<IDbDelegateAdapter> queue = new Queue<IDbDelegateAdapter>();
        /// <summary>
        /// Used only when no connection was given to Init; ExecInternal opens a new SqlConnection
        /// from it for each run.
        /// </summary>
        private string connectionString;

        /// <inheritdoc />
        public bool DeferredExecution { get { return deferredExecution; } }

        /// <inheritdoc />
        public bool InitializedWithConnection => initializedConnection != null;

        /// <inheritdoc />
        public bool InitializedWithTransaction => initializedTransaction != null;
        /// <summary>
        /// When false, every Exec overload with arguments runs the queue before returning, so the
        /// queue never carries items from one call to the next.
        /// </summary>
        private bool deferredExecution;
        /// <summary>
        /// Set by the connection overload of Init and cleared by the connection-string overload;
        /// when set, ExecInternal neither opens nor disposes it.
        /// </summary>
        private IDbConnection initializedConnection;
        /// <summary>
        /// May be null even when a connection is set; transactional adapters then get a transaction
        /// begun by ExecTransaction.
        /// </summary>
        private IDbTransaction initializedTransaction;
        
        /// <inheritdoc />
        public IAdoQueryBuilder Init(string connectionString, bool deferredExecution = false)
        {
            this.connectionString = connectionString;
            this.deferredExecution = deferredExecution;
            // Clearing the connection and transaction makes later runs open their own connection,
            // and clearing the queue drops work that was queued but never run.
            this.initializedConnection = null;
            this.initializedTransaction = null;
            queue.Clear();
            return this;
        }

        /// <inheritdoc />
        public IAdoQueryBuilder Init(IDbConnection connection, IDbTransaction transaction = null, bool deferredExecution = false)
        {
            this.initializedConnection = connection;
            this.initializedTransaction = transaction;
            this.deferredExecution = deferredExecution;
            this.queue.Clear();
            return this;
        }

        /// <summary>
        /// Not reset by Init; InitializeEventListener copies it onto the queued adapters at the
        /// start of a run, so a listener set after queuing still applies.
        /// </summary>
        public Action<object, SqlInfoMessageEventArgs> EventListener { get; private set; }

        /// <inheritdoc />
        public IAdoQueryBuilder SetEventListener(Action<object, SqlInfoMessageEventArgs> callback)
        {
            this.EventListener = callback;
            return this;
        }

        /// <inheritdoc />
        public IAdoQueryBuilder Exec(params Action<IDbConnection>[] commands)
        {
            // Each delegate becomes its own adapter, queued in argument order; with no arguments
            // nothing is added, and a non-deferred run over the empty queue returns at once.
            foreach (Action<IDbConnection> command in commands)
            {
                this.queue.Enqueue(new ConnectionActionAdapter(command));
            }

            if (!deferredExecution)
            {
                ExecInternal();
            }

            return this;
        }

        /// <inheritdoc />
        public IAdoQueryBuilder ExecCmd(params Action<IDbCommand>[] commands)
        {
            foreach (Action<IDbCommand> command in commands)
            {
                this.queue.Enqueue(new CommandActionAdapter(command));
            }

            if (!deferredExecution)
            {
                ExecInternal();
            }

            return this;
        }
        
        /// <inheritdoc />
        public IAdoQueryBuilder Exec(params Func<IDbConnection, AdoCommandStatus>[] commands)
        {
            foreach (Func<IDbConnection, AdoCommandStatus> command in commands)
            {
                this.queue.Enqueue(new ConnectionFuncAdapter(command));
            }

            if (!deferredExecution)
            {
                ExecInternal();
            }

            return this;
        }

        /// <inheritdoc />
        public IAdoQueryBuilder ExecCmd(params Func<IDbCommand, AdoCommandStatus>[] commands)
        {
            foreach (Func<IDbCommand, AdoCommandStatus> command in commands)
            {
                this.queue.Enqueue(new CommandFuncAdapter(command));
            }

            if (!deferredExecution)
            {
                ExecInternal();
            }

            return this;
        }

        /// <inheritdoc />
        public IAdoQueryBuilder ExecT(params Func<IDbConnection, IDbTransaction, AdoTransactionStatus>[] commands)
        {
            // The ExecT and ExecTCmd overloads queue transactional adapters, which
            // ExecInConnection groups into one transaction with any transactional items queued
            // right next to them.
            foreach (Func<IDbConnection, IDbTransaction, AdoTransactionStatus> command in commands)
            {
                this.queue.Enqueue(new TransactionalTransactionStatusFuncAdapter(command));
            }

            if (!deferredExecution)
            {
                ExecInternal();
            }

            return this;
        }

        /// <inheritdoc />
        public IAdoQueryBuilder ExecT(params Func<IDbConnection, IDbTransaction, AdoExecStatus>[] commands)
        {
            foreach (Func<IDbConnection, IDbTransaction, AdoExecStatus> command in commands)
            {
                this.queue.Enqueue(new TransactionalExecStatusFuncAdapter(command));
            }

            if (!deferredExecution)
            {
                ExecInternal();
            }

            return this;
        }
        
        /// <inheritdoc />
        public IAdoQueryBuilder ExecT(params Action<IDbConnection, IDbTransaction>[] commands)
        {
            foreach (Action<IDbConnection, IDbTransaction> command in commands)
            {
                this.queue.Enqueue(new TransactionalConnectionActionAdapter(command));
            }

            if (!deferredExecution)
            {
                ExecInternal();
            }

            return this;
        }

        /// <inheritdoc />
        public IAdoQueryBuilder ExecTCmd(params Func<IDbCommand, AdoTransactionStatus>[] commands)
        {
            foreach (Func<IDbCommand, AdoTransactionStatus> command in commands)
            {
                this.queue.Enqueue(new TransactionalCommandTransactionStatusFuncAdapter(command));
            }

            if (!deferredExecution)
            {
                ExecInternal();
            }

            return this;
        }

        /// <inheritdoc />
        public IAdoQueryBuilder ExecTCmd(params Func<IDbCommand, AdoExecStatus>[] commands)
        {
            foreach (Func<IDbCommand, AdoExecStatus> command in commands)
            {
                this.queue.Enqueue(new TransactionalCommandExecStatusFuncAdapter(command));
            }

            if (!deferredExecution)
            {
                ExecInternal();
            }

            return this;
        }
        
        /// <inheritdoc />
        public IAdoQueryBuilder ExecTCmd(params Action<IDbCommand>[] commands)
        {
            foreach (Action<IDbCommand> command in commands)
            {
                this.queue.Enqueue(new TransactionalCommandActionAdapter(command));
            }

            if (!deferredExecution)
            {
                ExecInternal();
            }

            return this;
        }

        /// <inheritdoc />
        public void Exec()
        {
            // Runs whatever is queued, which is how deferred work gets executed; on an empty queue
            // it does nothing but re-initialize.
            ExecInternal();
        }

        /// <summary>
        /// Starts executing the queued actions in the builder
        /// </summary>
        private void ExecInternal()
        {
            try
            {
                // An empty queue returns before any connection is opened; the finally block still
                // re-initializes.
                if (queue.Count == 0)
                {
                    return;
                }

                // Listeners are pushed to the adapters before execution, so every adapter reports
                // InfoMessage events to the listener currently set on the builder.
                this.InitializeEventListener();
                if (initializedConnection != null)
                {
                    this.ExecInConnection(initializedConnection, initializedTransaction);
                    return;
                }

                // Opened here and disposed when the run ends, so nothing from one run stays open
                // for the next.
                using (SqlConnection connection = new SqlConnection(this.connectionString))
                {
                    connection.Open();
                    this.ExecInConnection(connection, null);
                }
            }
            finally
            {
                // Re-initializing in finally empties the queue even when an adapter throws, so
                // items not yet run are discarded instead of carried into the next call.
                if (initializedConnection == null)
                {
                    Init(connectionString, deferredExecution);
                }
                else
                {
                    Init(initializedConnection, initializedTransaction, deferredExecution);
                }
            }
        }

        private void ExecInConnection(IDbConnection connection, IDbTransaction existingTransaction)
        {
            AdoCommandStatus shouldContinue = AdoCommandStatus.Continue;
            // Example: for the queue A, B(transactional), C(transactional), D, A runs alone, B and
            // C share one transaction, then D runs; if A returns a status other than Continue, the
            // loop ends and ExecInternal discards B, C and D.
            while (this.queue.Count > 0 && shouldContinue == AdoCommandStatus.Continue)
            {
                shouldContinue = queue.Peek().IsTransactional ? 
                    this.ExecTransaction(connection, existingTransaction) : 
                    this.ExecuteCommand(connection, existingTransaction);
            }
        }

        private AdoCommandStatus ExecuteCommand(IDbConnection connection, IDbTransaction existingTransaction)
        {
            // Non-transactional adapters implement IDbConnectionDelegateAdapter; the caller's
            // transaction, or null when the builder has none, is passed so their commands can join
            // it.
            IDbConnectionDelegateAdapter action = (IDbConnectionDelegateAdapter)queue.Dequeue();
            AdoCommandStatus command = action.Invoke(connection, existingTransaction);
            return command;
        }

        private AdoCommandStatus ExecTransaction(IDbConnection connection, IDbTransaction existing)
        {
            // Commit/Rollback on externally provided transaction will be applied externally.
            if (existing != null)
            {
                // Commit is deferred to the caller here, but a Rollback status is still applied to
                // the caller's transaction inside ExecInTransaction.
                AdoExecStatus existingStatus = this.ExecInTransaction(connection, existing, true);
                return existingStatus.CommandStatus;
            }
            
            // A transaction begun here spans only the current run of consecutive transactional
            // adapters; if it is disposed without a commit, its work is not committed.
            using (IDbTransaction t = connection.BeginTransaction())
            {
                AdoExecStatus status = this.ExecInTransaction(connection, t, false);
                // A Commit status was already committed in ExecInTransaction and a Rollback status
                // already rolled back, so only Continue commits here.
                if (status.TransactionStatus == AdoTransactionStatus.Continue)
                {
                    t.Commit();
                }
            }

            return AdoCommandStatus.Continue;
        }

        private AdoExecStatus ExecInTransaction(IDbConnection connection, IDbTransaction transaction, bool deferCommit)
        {
            AdoExecStatus status;
            bool queueStillHasTransaction;
            bool shouldContinue;
            do
            {
                // The head is known to be transactional, because either ExecInConnection peeked at
                // it or the previous iteration checked queueStillHasTransaction.
                status = ((IDbTransactionalDelegateAdapter) queue.Dequeue()).Invoke(connection, transaction);
                queueStillHasTransaction = queue.Count > 0 && queue.Peek().IsTransactional;
                // Either status not being Continue ends the group, which leaves any later
                // transactional items for the outer loop.
                shouldContinue = status.TransactionStatus == AdoTransactionStatus.Continue &&
                                 status.CommandStatus == AdoCommandStatus.Continue;
            } while (shouldContinue && queueStillHasTransaction);


            // Only the last adapter's status decides the outcome: for example, the statuses
            // Continue, Continue, Rollback roll back the work of all three adapters.
            if (status.TransactionStatus == AdoTransactionStatus.Rollback)
            {
                transaction.Rollback();
            }
            else if (!deferCommit && status.TransactionStatus == AdoTransactionStatus.Commit)
            {
                transaction.Commit();
            }

            return status;
        }

        private void InitializeEventListener()
        {
            // Only adapters that accept a listener are updated; the builder's listener may be
            // null, and the adapters then skip subscribing to InfoMessage.
            ISqlEventDbDelegateAdapter[] transactions = this.queue
                .Where(x => x is ISqlEventDbDelegateAdapter)
                .Cast<ISqlEventDbDelegateAdapter>()
                .ToArray();
            foreach (ISqlEventDbDelegateAdapter trans in transactions)
            {
                trans.SetEventListener(this.EventListener);
            }
        }

    }
}
