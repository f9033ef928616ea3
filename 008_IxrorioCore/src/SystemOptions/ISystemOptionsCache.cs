/*
 * Contract for expiring cached system options.
 */
namespace Ixrorio.Core.SystemOptions {
    public interface ISystemOptionsCache {
        void Expire();
    }
}
