/*
 * Registers the stationary survey's milepost with both output and input expressions, and its
 * relative milepost with output only; each depends on the pipeline id, point and alpha.
 */
using Meldemex.Core.Extensions;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Metadata.MetaProperties.CodeInstalled
{
    public class StationarySurveyCodeInstalledPropertyConfiguration : MetaPropertyConfigBase, ICodeInstalledPropertyConfiguration
    {
        public StationarySurveyCodeInstalledPropertyConfiguration()
        {
            var pointKey = Wkmk.StationarySurvey.Point;
            var alphaKey = Wkmk.StationarySurvey.Alpha;
            // The relative keys are the same Point and Alpha keys as the absolute ones, so both
            // mileposts list the same point dependencies.
            var relPointKey = Wkmk.StationarySurvey.Point;
            var relAlphaKey = Wkmk.StationarySurvey.Alpha;
            var pipeKey = Wkmk.Pipeline.Id;
            var seriesKey = Wkmk.StationarySurvey.SeriesId;

            For(Wkmk.StationarySurvey.Milepost)
                .OutputExpression(cx => "late resolving", d => d.DependsOn(pipeKey).DependsOn(pointKey).DependsOn(alphaKey))
                .InputExpression((o, cx, a) => { }, d => d.DependsOn(pipeKey).DependsOn(pointKey).DependsOn(alphaKey));
            // Only the relative milepost adds the series key.
            For(Wkmk.StationarySurvey.RelativeMilepost)
                .OutputExpression(cx => "late resolving", d => d.DependsOn(pipeKey).DependsOn(relPointKey).DependsOn(relAlphaKey).DependsOn(seriesKey));
        }
    }
}
