/*
 * Runs a delegate with a command and TransactionArgs, either at the default or at a supplied
 * isolation level.
 */
using System;
using System.Data;

namespace Meldemex.Core.Data
{
    public interface ITransactionalDbCommandBoundary
    {
        T Execute<T>(Func<IDbCommand, TransactionArgs, T> action);
        T Execute<T>(Func<IDbCommand, TransactionArgs, T> action, IsolationLevel isolationLevel);
    }
}
