using System;
using System.Data;

namespace Meldemex.Core.Data
{
    using Meldemex.Core.Container;

    /// <summary>
    /// Represents a transaction boundary with this parameters a sql command can be created and managed with a begin/commit/rollback
    /// semantic. 
    /// Contract:
    /// 1. The action called is within a transaction context. The action can:
    ///     a. commit the transaction
    ///     b. rollback the transaction
    ///     c. or leave the transaction's state such the caller should 
    /// wrap the method in a try/catch and invoke rollback if in a catch block or commit if no exceptions are caught 
    /// </summary>
    public interface ITransactionBoundary
    {
        /// <summary>
        /// The container passed to the action is scoped to this transaction.
        /// </summary>
        TResult Execute<TResult>(Func<IContainer, TransactionArgs, TResult> action, IsolationLevel isolationLevel);
        /// <summary>
        /// Without an isolation level, a default one is used.
        /// </summary>
        TResult Execute<TResult>(Func<IContainer, TransactionArgs, TResult> action);
        void Execute(Action<IContainer, TransactionArgs> action, IsolationLevel isolationLevel);
        void Execute(Action<IContainer, TransactionArgs> action);
    }
}
