/*
 * Configures four milepost meta-properties of the facility-to-pipeline link through the inherited
 * For() builder, each call appending a new config model to the base class list in the order
 * written. The start and end mileposts get an output expression returning the literal "late
 * resolving" plus an input expression, and both carry the same dependency keys: the pipeline id,
 * the matching point and point-alpha fields, and the facility type. The two relative mileposts get
 * only an output expression and also depend on a series id field. All dependency keys are recorded
 * on the models while the constructor runs, because each dependsOn callback is invoked
 * immediately.
 */
using Ixrorio.Contracts;

namespace Ixrorio.Metadata.MetaProperties.CodeInstalled
{
    public class FacilityPipelineCodeInstalledPropertyConfiguration : MetaPropertyConfigBase, ICodeInstalledPropertyConfiguration
    {
        public FacilityPipelineCodeInstalledPropertyConfiguration()
        {
            // The dependency list is written twice because the output and input expressions each
            // run their own dependsOn callback, so a change to one list has to be repeated in the
            // other to keep them alike.
            For(Wkmk.Facility_Pipeline.Facility_PipelineMilepost)
                .OutputExpression(cx => "late resolving", d => d.DependsOn(Wkmk.Pipeline.Id)
                                                                                .DependsOn(Wkmk.Facility_Pipeline.Facility_PipelinePoint)
                                                                                .DependsOn(Wkmk.Facility_Pipeline.Facility_PipelinePointAlpha)
                                                                                .DependsOn(Wkmk.Facility.FacilityType))
                .InputExpression((o, cx, a) =>
                {
                }, d => d.DependsOn(Wkmk.Pipeline.Id)
                                    .DependsOn(Wkmk.Facility_Pipeline.Facility_PipelinePoint)
                                    .DependsOn(Wkmk.Facility_Pipeline.Facility_PipelinePointAlpha)
                                    .DependsOn(Wkmk.Facility.FacilityType));

            // Mirrors the start milepost, but keyed on the end point and end point-alpha fields.
            For(Wkmk.Facility_Pipeline.Facility_PipelineEndMilepost)
                .OutputExpression(cx => "late resolving", d => d.DependsOn(Wkmk.Pipeline.Id)
                                                                                .DependsOn(Wkmk.Facility_Pipeline.Facility_PipelineEndPoint)
                                                                                .DependsOn(Wkmk.Facility_Pipeline.Facility_PipelineEndPointAlpha)
                                                                                .DependsOn(Wkmk.Facility.FacilityType))
                .InputExpression((o, cx, a) =>
                {
                }, d => d.DependsOn(Wkmk.Pipeline.Id)
                                    .DependsOn(Wkmk.Facility_Pipeline.Facility_PipelineEndPoint)
                                    .DependsOn(Wkmk.Facility_Pipeline.Facility_PipelineEndPointAlpha)
                                    .DependsOn(Wkmk.Facility.FacilityType));

            // Relative mileposts also depend on SeriesId and have no input expression, so only the
            // output-expression dependencies are recorded for them.
            For(Wkmk.Facility_Pipeline.Facility_PipelineRelativeMilepost)
                .OutputExpression(cx => "late resolving", d => d.DependsOn(Wkmk.Pipeline.Id)
                                                                                .DependsOn(Wkmk.Facility_Pipeline.Facility_PipelineRelativePoint)
                                                                                .DependsOn(Wkmk.Facility_Pipeline.Facility_PipelineRelativePointAlpha)
                                                                                .DependsOn(Wkmk.Facility_Pipeline.SeriesId)
                                                                                .DependsOn(Wkmk.Facility.FacilityType));

            // Pairs with the relative milepost above, using the end-side point fields and
            // EndSeriesId instead of SeriesId.
            For(Wkmk.Facility_Pipeline.Facility_PipelineEndRelativeMilepost)
                .OutputExpression(cx => "late resolving", d => d.DependsOn(Wkmk.Pipeline.Id)
                                                                                .DependsOn(Wkmk.Facility_Pipeline.Facility_PipelineEndRelativePoint)
                                                                                .DependsOn(Wkmk.Facility_Pipeline.Facility_PipelineEndRelativePointAlpha)
                                                                                .DependsOn(Wkmk.Facility_Pipeline.EndSeriesId)
                                                                                .DependsOn(Wkmk.Facility.FacilityType));
        }
    }

}
