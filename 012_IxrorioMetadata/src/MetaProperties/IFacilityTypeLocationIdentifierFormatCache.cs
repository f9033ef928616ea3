/*
 * Returns pipeline location identifier formats for a facility type, pipeline id and user id.
 */
using System;
using System.Collections.Generic;
using Ixrorio.Contracts.Query.Mileposts.Results;

namespace Ixrorio.Metadata.MetaProperties
{
    public interface IFacilityTypeLocationIdentifierFormatCache
    {
        IEnumerable<PipelineLocationIdentifierFormatData> GetFrom(
            string facilityType,
            Guid pipelineId,
            Guid userId);
    }
}
