/*
 * Gives pick list builders context values: a pipeline id or ids, the facility type, right of way
 * and pipe codes, series for the selected right of ways, a parent value, and anything else through
 * GetMatrixScoped.
 */
using System;
using System.Collections.Generic;
using Ixrorio.Contracts.Domain.HierarchySelection;
using Ixrorio.Contracts.Domain.PipelineSeries.Queries;
using Ixrorio.Core.Matrix;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Core.MatrixGeneration.MatrixProperties.Expressions.Strategies.PickList
{
    public interface IPicklistBuilderScope
    {
        Guid? GetPipelineId();

        string GetFacilityFacilityType();

        object GetMatrixScoped(Func<IMatrixScope, object> request);

        IEnumerable<RightOfWayAndPipeCode> GetRightOfWayAndPipeCodes(MetaPropertyKey key);

        IEnumerable<SeriesDto> GetSeriesForSelectedRightOfWays();

        string GetParentValue(MetaPropertyKey key);

        IEnumerable<Guid> GetPipelineIds();
    }
}
