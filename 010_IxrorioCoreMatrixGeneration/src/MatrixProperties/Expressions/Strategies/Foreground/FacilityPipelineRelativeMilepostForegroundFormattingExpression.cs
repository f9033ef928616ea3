/*
 * Supplies the foreground expression for the facility pipeline relative milepost cell. It calls
 * the same GetMilepostForeground as the plain milepost strategy with only the scope, so both cells
 * get identical foreground formatting.
 */
using Meldemex.Core.Container;
using Ixrorio.Core.Primitives;
using Ixrorio.Metadata;
using static Ixrorio.Metadata.Wkmk;

namespace Ixrorio.Core.MatrixGeneration.MatrixProperties.Expressions.Strategies.Foreground
{
    public class FacilityPipelineRelativeMilepostForegroundFormattingExpression : IForegroundFormattingExpressionStrategy
    {
        public bool CanHandle(MetaPropertyKey propertyKey) =>
            propertyKey == Facility_Pipeline.Facility_PipelineRelativeMilepost;

        public string GetFormattingExpression(IPropertyModel propertyModel, IGridRowExpressionScope scope)
        {
            return FacilityPipelineMilepostExpression.GetMilepostForeground(scope);
        }
    }
}
