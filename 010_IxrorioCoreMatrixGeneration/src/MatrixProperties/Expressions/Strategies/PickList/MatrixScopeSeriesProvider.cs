/*
 * Answers which series belong to the selected rights of way, and whether there are any, for a grid
 * row scope. Both answers come from one Cache object obtained from the scope's IMatrix through
 * GetOrAddCacheValue, keyed by typeof(Cache). The lambda passed there creates a series selection
 * provider and queries it when that object is built.
 */
using Meldemex.Core;
using Meldemex.Core.Container;
using System.Collections.Generic;
using System.Linq;
using Ixrorio.Contracts.Domain.PipelineSeries.Queries;
using Ixrorio.Core.Matrix;
using Ixrorio.Metadata.Series;

namespace Ixrorio.Core.MatrixGeneration.MatrixProperties.Expressions.Strategies.PickList
{
    public class MatrixScopeSeriesProvider : IMatrixScopeSeriesProvider
    {
        private readonly IFactory<ISeriesSelectionProvider> _seriesSelectionProviderFactory;

        public MatrixScopeSeriesProvider(
            IFactory<ISeriesSelectionProvider> seriesSelectionProviderFactory)
        {
            _seriesSelectionProviderFactory = seriesSelectionProviderFactory;
        }

        public IEnumerable<SeriesDto> GetSeriesForSelectedRightOfWays(IGridRowExpressionScope scope)
        {
            return GetPickListDefinitionCache(scope).SeriesForSelectedRightOfWays;
        }

        public bool DoesSelectedRightOfWaysHaveSeries(IGridRowExpressionScope scope)
        {
            return GetPickListDefinitionCache(scope).SelectedRightOfWaysHasSeries;
        }

        /// <summary>
        /// The scope must expose an IMatrix through Get, since the cache lives on the matrix rather
        /// than on this provider.
        /// </summary>
        private Cache GetPickListDefinitionCache(IGridRowExpressionScope s)
        {
            return s.Get<IMatrix>().GetOrAddCacheValue(
                typeof(Cache),
                o => new Cache(
                    _seriesSelectionProviderFactory.Create().GetSeriesForSelectedRightOfWays()));
        }

        /// <summary>
        /// Copies the series into an array once, so the has-series flag and repeated enumeration by
        /// callers all work on the same snapshot without querying again.
        /// </summary>
        private class Cache
        {
            public Cache(IEnumerable<SeriesDto> seriesForSelectedRightOfWays)
            {
                this.SeriesForSelectedRightOfWays = seriesForSelectedRightOfWays.ToArray();
                this.SelectedRightOfWaysHasSeries = this.SeriesForSelectedRightOfWays.Any();
            }

            public IEnumerable<SeriesDto> SeriesForSelectedRightOfWays { get; private set; }

            public bool SelectedRightOfWaysHasSeries { get; private set; }
        }
    }
}
