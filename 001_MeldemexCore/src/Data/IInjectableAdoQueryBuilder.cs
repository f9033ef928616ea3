/*
 * Query builder whose connection and transaction come from injected factories. It adds an Init
 * that takes no connection and a TryInit variant that takes a connection string.
 */
using System.Data;

namespace Meldemex.Core.Data
{
    using Meldemex.Core.Container;

    public interface IInjectableAdoQueryBuilder : IAdoQueryBuilder
    {
        IFactory<IDbConnection> ConnectionFactory { get; }
        IFactory<IDbTransaction> TransactionFactory { get; }

        IAdoQueryBuilder Init(bool deferredExecution = false);

        IAdoQueryBuilder TryInit(string connectionString, bool deferredExecution = false);
    }
}
