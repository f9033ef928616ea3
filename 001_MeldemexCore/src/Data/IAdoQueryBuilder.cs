/*
 * Fluent ADO.NET command runner. Init binds either a connection string or an existing connection
 * with an optional transaction, and can set deferred execution. The Exec family takes delegates
 * that receive either the connection or a command, and the parameterless Exec ends the chain.
 * SetEventListener stores a callback shaped like a SqlInfoMessageEventHandler.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace Meldemex.Core.Data
{
    public interface IAdoQueryBuilder
    {
        bool DeferredExecution { get; }
        bool InitializedWithConnection { get; }
        bool InitializedWithTransaction { get; }
        Action<object, SqlInfoMessageEventArgs> EventListener { get; }

        IAdoQueryBuilder Init(string connectionString, bool deferredExecution = false);
        /// <summary>
        /// The transaction defaults to null, so an existing connection can be bound without one.
        /// </summary>
        IAdoQueryBuilder Init(IDbConnection connection, IDbTransaction transaction = null, bool deferredExecution = false);

        IAdoQueryBuilder SetEventListener(Action<object, SqlInfoMessageEventArgs> callback);

        IAdoQueryBuilder Exec(params Action<IDbConnection>[] commands);
        IAdoQueryBuilder ExecCmd(params Action<IDbCommand>[] commands);
        IAdoQueryBuilder Exec(params Func<IDbConnection, AdoCommandStatus>[] commands);
        IAdoQueryBuilder ExecCmd(params Func<IDbCommand, AdoCommandStatus>[] commands);

        /// <summary>
        /// The ExecT overloads also hand each delegate the transaction; their Func forms return
        /// either an AdoTransactionStatus or an AdoExecStatus.
        /// </summary>
        IAdoQueryBuilder ExecT(params Func<IDbConnection, IDbTransaction, AdoTransactionStatus>[] commands);
        IAdoQueryBuilder ExecT(params Func<IDbConnection, IDbTransaction, AdoExecStatus>[] commands);
        IAdoQueryBuilder ExecT(params Action<IDbConnection, IDbTransaction>[] commands);
        IAdoQueryBuilder ExecTCmd(params Func<IDbCommand, AdoTransactionStatus>[] commands);
        IAdoQueryBuilder ExecTCmd(params Func<IDbCommand, AdoExecStatus>[] commands);
        IAdoQueryBuilder ExecTCmd(params Action<IDbCommand>[] commands);
        void Exec();
    }
}
