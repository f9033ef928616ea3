/*
 * Strategy contract: CanHandle tests an ISystemOption, and Override returns an ISystemOption for
 * it.
 */
using Ixrorio.Core.SystemOptions;

namespace Ixrorio.Metadata.SystemOptions.Framework
{
    public interface ISystemOptionOverrideStrategy
    {
        bool CanHandle(ISystemOption systemOption);
        ISystemOption Override(ISystemOption option);
    }
}
