/*
 * Decides, for each response status, whether that status should be filtered.
 */
namespace Meldemex.Core.Licensing.Contracts
{
    public interface IValidateLicenseResponseStatusFilter
    {
        bool ShouldFilter(IAiResponseStatus status);
    }
}
