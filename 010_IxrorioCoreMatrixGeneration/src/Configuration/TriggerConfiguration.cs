/*
 * Registers two triggers at construction: a change to the pipeline milepost bumps the series id,
 * and a change to the series id bumps the pipeline milepost.
 */
using Ixrorio.Core.Matrix;
using Ixrorio.Core.Primitives;
using static Ixrorio.Metadata.Wkmk;

namespace Ixrorio.Core.MatrixGeneration.Configuration
{
    public class TriggerConfiguration : TriggerConfigurationBase, ITriggerConfiguration
    {
        public TriggerConfiguration()
        {
            WhenChangeOf(Facility_Pipeline.Facility_PipelineMilepost).Bump(Facility_Pipeline.SeriesId);
            WhenChangeOf(Facility_Pipeline.SeriesId).Bump(Facility_Pipeline.Facility_PipelineMilepost);
        }
    }
}
