/*
 * Initializes the builder from connection and transaction factories instead of explicit arguments.
 * Init requires the factory to supply a connection and throws when it has none, while TryInit
 * falls back to a connection string. Either way, a connection that is found is paired with
 * whatever transaction the transaction factory yields.
 */
using System;
using System.Data;
using Meldemex.Core.Container;

namespace Meldemex.Core.Data
{
    public class InjectableAdoQueryBuilder : AdoQueryBuilder, IInjectableAdoQueryBuilder
    {
        public InjectableAdoQueryBuilder(IFactory<IDbConnection> connectionFactory, IFactory<IDbTransaction> transactionFactory)
        {
            ConnectionFactory = connectionFactory;
            TransactionFactory = transactionFactory;
        }

        /// <inheritdoc />
        public IFactory<IDbConnection> ConnectionFactory { get; private set; }

        public IAdoQueryBuilder Init(bool deferredExecution = false)
        {
            this.InitInner(deferredExecution, true);
            return this;
        }

        /// <inheritdoc />
        public IAdoQueryBuilder TryInit(string connectionString, bool deferredExecution = false)
        {
            if (InitInner(deferredExecution, false))
            {
                return this;
            }
            return base.Init(connectionString, deferredExecution);
        }

        private bool InitInner(bool deferredExecution, bool throwOnConnectionMissing)
        {
            IDbConnection connection;
            // A false result from TryGet is the only sign of a missing connection; when
            // throwOnConnectionMissing is false, the builder is left untouched so TryInit can use
            // the string.
            if (!ConnectionFactory.TryGet(out connection))
            {
                if (throwOnConnectionMissing)
                {
                    throw new InvalidOperationException(string.Format("An open connection must exist in order to in order to use {0}", typeof(InjectableAdoQueryBuilder).Name));
                }
                return false;
            }
            IDbTransaction transaction;
            // The result is ignored and the out value passed on as is; when it is null,
            // AdoQueryBuilder begins its own transaction for transactional work.
            TransactionFactory.TryGet(out transaction);
            base.Init(connection, transaction, deferredExecution);
            return true;
        }

        /// <inheritdoc />
        public IFactory<IDbTransaction> TransactionFactory { get; private set; }
    }
}
