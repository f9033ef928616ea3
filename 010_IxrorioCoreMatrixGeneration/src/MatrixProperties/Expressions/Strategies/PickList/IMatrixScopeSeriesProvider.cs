/*
 * Answers series questions from a grid row expression scope: which series the selected right of
 * ways have, and whether they have any.
 */
using System.Collections.Generic;
using Meldemex.Core.Container;
using Ixrorio.Contracts.Domain.PipelineSeries.Queries;

namespace Ixrorio.Core.MatrixGeneration.MatrixProperties.Expressions.Strategies.PickList
{
    public interface IMatrixScopeSeriesProvider
    {
        IEnumerable<SeriesDto> GetSeriesForSelectedRightOfWays(IGridRowExpressionScope scope);

        bool DoesSelectedRightOfWaysHaveSeries(IGridRowExpressionScope scope);
    }
}
