/*
 * Gives a required value only for the start and end series id properties, which are required
 * exactly when the row's pipeline has series; every other property gets null.
 */
using System;
using Meldemex.Core.Container;
using Meldemex.Core.Services;
using Ixrorio.Core.MatrixGeneration.MatrixProperties.Configuration;
using Ixrorio.Metadata;
using Ixrorio.Metadata.MetaScheduling;
using static Ixrorio.Metadata.Wkmk;
using Ixrorio.Metadata.Series;

namespace Ixrorio.Core.MatrixGeneration.MatrixProperties.Expressions
{
    public static class RequiredOverrideExpressions
    {
        public static bool? IsRequired(IPropertyModel propertyModel, IGridRowExpressionScope s)
        {
            if (propertyModel.MetaPropertyKey != Facility_Pipeline.SeriesId && 
                propertyModel.MetaPropertyKey != Facility_Pipeline.EndSeriesId) return null;

            // A missing pipeline id is passed as Guid.Empty.
            var pipelineId = (Guid?)s.GetRowValue(Pipeline.Id);
            return s.Get<IFactory<ISeriesSelectionProvider>>().Create().PipelineHasSeries(pipelineId.GetValueOrDefault());
        }
    }
}
