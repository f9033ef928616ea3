/*
 * Loads the logged-in user's series once and answers lookups from an in-memory cache. The first
 * call to any public method runs a single query and builds three views of its result: the full
 * array, a grouping by pipeline id, and an id lookup. Later calls reuse that cache for the
 * lifetime of the instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Meldemex.Core.Collections;
using Meldemex.Core.Container;
using Meldemex.Core.Container.Scanning;
using Meldemex.Core.Queries;
using Ixrorio.Contracts.Domain.PipelineSeries.Queries;
using Ixrorio.Core.Security;

namespace Ixrorio.Metadata.Series
{
    [ExcludeFromScan]
    public class SeriesSelectionProvider : ISeriesSelectionProvider
    {
        private readonly IQueryExecutor _queryExecutor;
        private readonly IFactory<ILoggedInUserProfileIdProvider> _loggedInUserProfileIdProviderFactory;
        private readonly Lazy<Cache> _allSeriesForSelectROW;

        public SeriesSelectionProvider(IQueryExecutor queryExecutor, IFactory<ILoggedInUserProfileIdProvider> loggedInUserProfileIdProviderFactory)
        {
            _queryExecutor = queryExecutor;
            _loggedInUserProfileIdProviderFactory = loggedInUserProfileIdProviderFactory;
            // Lazy<T> built from a delegate is thread-safe by default, so concurrent first calls
            // run Initialize once. If Initialize throws, that exception is cached and rethrown on
            // every later access.
            _allSeriesForSelectROW = new Lazy<Cache>(Initialize);
        }

        private Cache Initialize()
        {
            // The user profile id is read when the cache is first built, not at construction, so
            // later user changes are not reflected.
            var userProfileId = _loggedInUserProfileIdProviderFactory.Create().UserProfileId;
            var allSeriesForSelectROW = _queryExecutor.Execute<GetSeriesQuery, GetSeriesQueryResult>(new GetSeriesQuery(userProfileId, true)).SeriesResult.ToArray();
            HashtableList<Guid, SeriesDto> seriesByPipe = new HashtableList<Guid, SeriesDto>();
            Dictionary<Guid, SeriesDto> seriesById = new Dictionary<Guid, SeriesDto>();
            foreach (var item in allSeriesForSelectROW)
            {
                // Assigning by indexer means that if two series share an id, the later one
                // silently replaces the earlier one.
                seriesById[item.Id] = item;
                seriesByPipe.Add(item.PipelineId, item);
            }
            return new Cache(allSeriesForSelectROW, seriesByPipe, seriesById);
        }

        public IEnumerable<SeriesDto> GetSeriesForSelectedRightOfWays()
        {
            // ToArray returns a copy, so callers cannot change the cached array.
            return _allSeriesForSelectROW.Value.Series.ToArray();
        }

        public SeriesDto GetSeriesById(Guid seriesId)
        {
            // The dictionary indexer throws KeyNotFoundException when the id is not among the
            // loaded series.
            return _allSeriesForSelectROW.Value.SeriesById[seriesId];
        }

        public bool PipelineHasSeries(Guid pipelineId)
        {
            return _allSeriesForSelectROW.Value.SeriesByPipelineId.ContainsKey(pipelineId);
        }

        /// <summary>
        /// Immutable snapshot of one query result; all three views refer to the same SeriesDto
        /// objects.
        /// </summary>
        public class Cache
        {
            public Cache(SeriesDto[] series, HashtableList<Guid, SeriesDto> seriesByPipelineId, Dictionary<Guid, SeriesDto> seriesbyId)
            {
                Series = series;
                SeriesByPipelineId = seriesByPipelineId;
                SeriesById = seriesbyId;
            }

            public SeriesDto[] Series { get; private set; }
            public HashtableList<Guid, SeriesDto> SeriesByPipelineId { get; private set; }
            public Dictionary<Guid, SeriesDto> SeriesById { get; private set; }
        }
    }
}
