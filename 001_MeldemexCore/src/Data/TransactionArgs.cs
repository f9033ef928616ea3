/*
 * Records a rollback request, which the transaction boundary reads after the action returns.
 */
namespace Meldemex.Core.Data
{
    public class TransactionArgs
    {
        public bool IsRollbackSet { get; private set; }

        public void Rollback()
        {
            IsRollbackSet = true;
        }
    }
}
