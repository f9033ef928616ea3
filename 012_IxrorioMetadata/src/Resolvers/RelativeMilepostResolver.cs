/*
 * Converts an absolute milepost point into one relative to a component series on a pipeline, then
 * formats it. When a pipeline has series defined, a point is shown only if it lies within the
 * chosen series' range, and it is then rebased through the component series cache. Otherwise the
 * point passes through unchanged. The format comes either from the caller or from the location
 * identifier format cache entry for the facility type, pipeline and user profile. The other public
 * methods delegate to GetRelativeMilepost and return one part of its result.
 */
using System;
using System.Linq;
using Meldemex.Core;
using Meldemex.Core.Extensions;
using Ixrorio.Contracts.Metadata.MetaModules;
using Ixrorio.Core;
using Ixrorio.Metadata.MetaProperties;
using Ixrorio.Metadata.MetaProperties.CodeInstalled;
using Ixrorio.Metadata.MetaProperties.CodeInstalled.Mileposts;

namespace Ixrorio.Metadata.Resolvers
{
    public class RelativeMilepostResolver : IRelativeMilepostResolver
    {
        private readonly IComponentSeriesRelatedCache _componentSeriesRelatedCache;
        private readonly MetaProperties.CodeInstalled.Mileposts.IMilepostFormatter _milepostFormatter;

        public RelativeMilepostResolver(IComponentSeriesRelatedCache componentSeriesRelatedCache,
                                        MetaProperties.CodeInstalled.Mileposts.IMilepostFormatter milepostFormatter)
        {
            _componentSeriesRelatedCache = componentSeriesRelatedCache;
            _milepostFormatter = milepostFormatter;
        }

        public string GetFormattedContinuousRelativeMilepost(long? point, string alpha, string format, Guid? seriesId, Guid? pipelineId)
        {
            // Both ids must be present for the point to be rebased. If either is missing, the
            // absolute point is formatted with the caller's format.
            return
                _milepostFormatter.FromPointAndAlpha( pipelineId.HasValue && seriesId.HasValue ? _componentSeriesRelatedCache.GetRelativeFor(pipelineId.GetValueOrDefault(),seriesId.GetValueOrDefault(), point) : point , alpha, format, true)
                                  .Milepost;
        }

        public bool HasSeries(Guid pipelineId)
        {
            return _componentSeriesRelatedCache.PipelineHasSeriesDefined(pipelineId);
        }

        public string GetFormattedRelativeMilepost(long? point, string alpha, string facilityType, Guid pipelineId, Guid? seriesId, IFacilityTypeLocationIdentifierFormatCache facilityTypeLocationIdentifierFormatCache, Guid userProfileId)
        {
            return GetRelativeMilepost(point, alpha, facilityType, pipelineId, seriesId, facilityTypeLocationIdentifierFormatCache, userProfileId).Milepost;
        }

        public MilepostBucket GetRelativeMilepost(long? point, string alpha, string facilityType, Guid pipelineId, Guid? seriesId, IFacilityTypeLocationIdentifierFormatCache facilityTypeLocationIdentifierFormatCache, Guid userProfileId)
        {
            if (HasSeries(pipelineId))
            {
                // On a pipeline with series, a missing or Guid.Empty series id, or a point outside
                // that series' range, returns a bucket built from empty strings and 0 instead of a
                // formatted milepost.
                if (seriesId.IsNull() || (!seriesId.IsNull() && seriesId.GetValueOrDefault() == Guid.Empty) || (!seriesId.IsNull() && !_componentSeriesRelatedCache.IsPointWithinSeriesRange(seriesId.GetValueOrDefault(), point)))
                {
                    // Repair's abs milepost is not covered by the current selected series
                    return new MilepostBucket(string.Empty, 0, string.Empty, string.Empty);
                }

                point = _componentSeriesRelatedCache.GetRelativeFor(pipelineId, seriesId.GetValueOrDefault(), point);
            }

            // SingleOrDefault throws if the cache returns more than one entry for this pipeline.
            // If there is no entry, the exception below is thrown.
            var formatData = facilityTypeLocationIdentifierFormatCache.GetFrom(facilityType, pipelineId, userProfileId).SingleOrDefault(x => x.ComponentId == pipelineId);

            if (formatData == null)
                throw new IxrorioException(StringExtensions.FormatWith("No Milepost Location Format found for Facility Type: '{0}' and  Pipeline Id: '{1}'", facilityType, pipelineId));

            // On pipelines without series, the point reaching here is still the absolute one
            // passed in.
            return _milepostFormatter.FromPointAndAlpha(point, alpha, formatData.LocationIdentifierFormat, true);
        }

        public long? GetRelativeMilepostPoint(long? point, string alpha, string facilityType, Guid pipelineId, Guid? seriesId, IFacilityTypeLocationIdentifierFormatCache facilityTypeLocationIdentifierFormatCache, Guid userProfileId)
        {
            return GetRelativeMilepost(point, alpha, facilityType, pipelineId, seriesId, facilityTypeLocationIdentifierFormatCache, userProfileId).Point;
        }
    }
}
