/*
 * Query and result pair: the query holds one SeriesId, and the result holds a sequence of folder
 * Guids. Both are fixed after construction, and the sequence is kept as passed in, not copied.
 */
using System;
using System.Collections.Generic;

namespace Ixrorio.Contracts.Domain.PipelineSeries.Queries
{
    public class GetCIFoldersLinkedToSeriesQuery
    {
        public Guid SeriesId { get; private set; }

        /// <summary>
        /// Stores the Guid as given.
        /// </summary>
        public GetCIFoldersLinkedToSeriesQuery(Guid seriesId)
        {
            SeriesId = seriesId;
        }
    }

    public class GetCIFoldersLinkedToSeriesQueryResult
    {
        public IEnumerable<Guid> IdsForRelatedContinuousSurveyFolders { get; private set; }

        /// <summary>
        /// A lazy sequence passed here is evaluated again on each enumeration.
        /// </summary>
        public GetCIFoldersLinkedToSeriesQueryResult(IEnumerable<Guid> idsForRelatedContinuousSurveyFolderss)
        {
            IdsForRelatedContinuousSurveyFolders = idsForRelatedContinuousSurveyFolderss;
        }
    }
}
