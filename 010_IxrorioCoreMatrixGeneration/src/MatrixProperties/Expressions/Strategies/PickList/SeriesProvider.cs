/*
 * Fetches series records through the query executor in three ways: all series for the logged-in
 * user, that set narrowed to one pipeline, or a given list of ids. The user-scoped queries resolve
 * the user profile id through a new provider on each call, and the lookup by ids passes no user.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Meldemex.Core.Container;
using Meldemex.Core.Queries;
using Ixrorio.Core.MatrixGeneration.MatrixProperties.Expressions;
using Ixrorio.Core.Security;
using Ixrorio.Contracts.Domain.PipelineSeries.Queries;
using Ixrorio.Core.MatrixGeneration.MatrixProperties.Expressions.Strategies.PickList;

namespace Ixrorio.Core.MatrixGeneration.MatrixProperties.Expressions.Strategies.PickList
{
	public class SeriesProvider : ISeriesProvider
	{
		private readonly IQueryExecutor _queryExecutor;
		private readonly IFactory<ILoggedInUserProfileIdProvider> _loggedInUserProfileIdProviderFactory;

		public SeriesProvider(IQueryExecutor queryExecutor, IFactory<ILoggedInUserProfileIdProvider> loggedInUserProfileIdProviderFactory)
		{
			_queryExecutor = queryExecutor;
			_loggedInUserProfileIdProviderFactory = loggedInUserProfileIdProviderFactory;
		}

		public IEnumerable<SeriesDto> GetAllSeries()
		{
			var loggedInUserId = _loggedInUserProfileIdProviderFactory.Create().UserProfileId;

			// Both user-scoped queries pass false as the second argument, and ToArray builds a new
			// array from the result before returning it.
			var getSeries = _queryExecutor.Execute<GetSeriesQuery, GetSeriesQueryResult>(new GetSeriesQuery(loggedInUserId, false));

			return getSeries.SeriesResult.ToArray();
		}

		public IEnumerable<SeriesDto> GetSeriesBypipelineId(Guid pipelineId)
		{
			var loggedInUserId = _loggedInUserProfileIdProviderFactory.Create().UserProfileId;

			// The pipeline filter runs in memory over the full result of the user query.
			var getSeries = _queryExecutor.Execute<GetSeriesQuery, GetSeriesQueryResult>(new GetSeriesQuery(loggedInUserId, false)).SeriesResult.Where(x => x.PipelineId == pipelineId);

			return getSeries.ToArray();
		}

		public SeriesDto[] GetSeries(params Guid[] seriesIds)
		{
			var getSeries = _queryExecutor.Execute<GetSeriesByIdsQuery, GetSeriesByIdsQueryResult>(new GetSeriesByIdsQuery(seriesIds));

			return getSeries.SeriesDtos;
		}
	}
}
