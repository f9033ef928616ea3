/*
 * Transaction states, pairing each request (Commit, Rollback) with its completed form.
 */
namespace Meldemex.Core.Data
{
    public enum AdoTransactionStatus
    {
        Continue = 0,
        Commit = 1,
        Committed = 2,
        Rollback = 3,
        Rolledback = 4,
    }
}
