/*
 * Supplies the foreground expression for the facility pipeline milepost cell only. It delegates to
 * FacilityPipelineMilepostExpression.GetMilepostForeground with just the row scope, so the
 * property model passed in plays no part.
 */
using Meldemex.Core.Container;
using Ixrorio.Core.Primitives;
using Ixrorio.Metadata;
using static Ixrorio.Metadata.Wkmk;

namespace Ixrorio.Core.MatrixGeneration.MatrixProperties.Expressions.Strategies.Foreground
{
    public class FacilityPipelineMilepostForegroundFormattingExpression : IForegroundFormattingExpressionStrategy
    {
        public bool CanHandle(MetaPropertyKey propertyKey) =>
            propertyKey == Facility_Pipeline.Facility_PipelineMilepost;

        public string GetFormattingExpression(IPropertyModel propertyModel, IGridRowExpressionScope scope)
        {
            return FacilityPipelineMilepostExpression.GetMilepostForeground(scope);
        }
    }
}
