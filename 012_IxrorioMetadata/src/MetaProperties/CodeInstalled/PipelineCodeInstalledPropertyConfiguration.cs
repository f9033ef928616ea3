/*
 * Configures the pipeline's starting and ending milepost properties. Each gets an output
 * expression that yields the constant string "late resolving" and an input expression that does
 * nothing, so the dependency lists carry the configuration. Output depends on the pipeline Id, the
 * relevant point and alpha point, and DefaultLocationFormat. Input depends on the same keys
 * without DefaultLocationFormat.
 */
namespace Ixrorio.Metadata.MetaProperties.CodeInstalled
{
    public class PipelineCodeInstalledPropertyConfiguration: MetaPropertyConfigBase, ICodeInstalledPropertyConfiguration
    {
        public PipelineCodeInstalledPropertyConfiguration()
        {
            For(Wkmk.Pipeline.StartingMilepost)
                .OutputExpression(cx => "late resolving", d => d.DependsOn(Wkmk.Pipeline.Id).DependsOn(Wkmk.Pipeline.PipelinePoint).DependsOn(Wkmk.Pipeline.PipelinePointAlpha).DependsOn(Wkmk.Pipeline.DefaultLocationFormat))
                .InputExpression((o, cx, a) => { },
                                 d => d.DependsOn(Wkmk.Pipeline.Id).DependsOn(Wkmk.Pipeline.PipelinePoint).DependsOn(Wkmk.Pipeline.PipelinePointAlpha));

            // Mirrors the starting milepost setup, using the end point and end point alpha keys.
            For(Wkmk.Pipeline.EndingMilepost)
                .OutputExpression(cx => "late resolving", d => d.DependsOn(Wkmk.Pipeline.Id).DependsOn(Wkmk.Pipeline.PipelineEndPoint).DependsOn(Wkmk.Pipeline.PipelineEndPointAlpha).DependsOn(Wkmk.Pipeline.DefaultLocationFormat))
                .InputExpression((o, cx, a) => { }, d => d.DependsOn(Wkmk.Pipeline.Id).DependsOn(Wkmk.Pipeline.PipelineEndPoint).DependsOn(Wkmk.Pipeline.PipelineEndPointAlpha));

        }
    }                
}
