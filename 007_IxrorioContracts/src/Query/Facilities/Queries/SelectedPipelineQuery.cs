/*
 * Asks for a user profile's selected pipelines; a null parallel flag becomes false, just as
 * omitting it does.
 */
using System;

namespace Ixrorio.Contracts.Query.Facilities.Queries
{
    public class SelectedPipelineQuery
    {
        public SelectedPipelineQuery(Guid userProfileId, bool? withParallelPipeline = false)
        {
            UserProfileId = userProfileId;
            WithParallelPipeline = withParallelPipeline ?? false;
        }

        public Guid UserProfileId { get; private set; }
        public bool WithParallelPipeline { get; private set; }
    }
}
