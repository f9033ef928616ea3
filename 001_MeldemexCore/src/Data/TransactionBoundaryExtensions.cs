/*
 * Runs an action on a service resolved from the transaction's container, so the service shares the
 * boundary's connection and transaction. The action has no way to request rollback.
 */
using System;
using Meldemex.Core.Container;

namespace Meldemex.Core.Data
{
    public static class TransactionBoundaryExtensions
    {
        [Obsolete("This method is obsolete and will be removed in a future version.")]
        public static void Execute<TService>(
            this ITransactionBoundary transactionBoundary,
            Action<TService> action)
        {
            transactionBoundary.Execute(
                (c,args) =>
                    {
                        var service = c.Get<TService>();
                        action(service);
                    });
        }
    }
}
