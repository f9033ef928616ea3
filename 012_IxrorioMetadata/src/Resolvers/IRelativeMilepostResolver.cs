/*
 * Turns a nullable milepost point and an alpha string into relative milepost values in three
 * forms: a formatted string, a MilepostBucket, or just the point. It also formats continuous
 * relative mileposts and checks whether a pipeline has a series.
 */
using System;
using Ixrorio.Metadata.MetaProperties;
using Ixrorio.Metadata.MetaProperties.CodeInstalled.Mileposts;

namespace Ixrorio.Metadata.Resolvers
{
    public interface IRelativeMilepostResolver
    {
        string GetFormattedContinuousRelativeMilepost(long? point, string alpha, string format, Guid? seriesId, Guid? pipelineId);

        bool HasSeries(Guid pipelineId);

        /// <summary>
        /// These three methods share one parameter list: a nullable point, facility type, required
        /// pipeline id, nullable series id, format cache and user profile id.
        /// </summary>
        string GetFormattedRelativeMilepost(long? point, string alpha, string facilityType, Guid pipelineId, Guid? seriesId,
            IFacilityTypeLocationIdentifierFormatCache facilityTypeLocationIdentifierFormatCache,
            Guid userProfileId);

        MilepostBucket GetRelativeMilepost(long? point, string alpha, string facilityType, Guid pipelineId, Guid? seriesId,
            IFacilityTypeLocationIdentifierFormatCache facilityTypeLocationIdentifierFormatCache, Guid userProfileId);

        long? GetRelativeMilepostPoint(long? point, string alpha, string facilityType, Guid pipelineId, Guid? seriesId,
            IFacilityTypeLocationIdentifierFormatCache facilityTypeLocationIdentifierFormatCache, Guid userProfileId);
    }
}
