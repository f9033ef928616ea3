/*
 * Attaches each command it receives to the single transaction supplied at construction, so those
 * commands run inside it.
 */
using System.Data;

namespace Meldemex.Core.Data
{
    public class TransactionEnlister : ITransactionEnlister
    {
        private readonly IDbTransaction transaction;

        public TransactionEnlister(IDbTransaction transaction)
        {
            this.transaction = transaction;
        }

        public void Enlist(IDbCommand cmd)
        {
            cmd.Transaction = transaction;
        }
    }
}
