/*
 * Enlists the database command passed in into a transaction context.
 */
using System.Data;

namespace Meldemex.Core.Data
{
    public interface ITransactionEnlister
    {
        void Enlist(IDbCommand cmd);
    }
}
