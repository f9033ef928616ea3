/*
 * Base adapter contract that exposes only whether the delegate is transactional.
 */
namespace Meldemex.Core.Data
{
    public interface IDbDelegateAdapter
    {
        bool IsTransactional { get; }
        
    }
}
