/*
 * Exposes one read-only option saying whether preview is enabled.
 */
namespace Ixrorio.Contracts.Domain.JobService
{
    public interface IBasicJobRuntimeOptions
    {
        bool PreviewEnabled { get; }
    }
}
