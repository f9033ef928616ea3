/*
 * Gives pipeline ids from the user profile, taking no arguments.
 */
using System;

namespace Ixrorio.Metadata.Hierarchy
{
    public interface IPipelineAccessFromUserProfileProvider
    {
        Guid[] GetPipelines();
    }
}
