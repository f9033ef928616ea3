/*
 * Adds a required TimeBetweenSurveysId beside the inherited nullable Id.
 */
using System;

namespace Ixrorio.Contracts.Metadata.MetaScheduling.Primatives
{
    public class TimeBetweenSurveysOverrideData : TimeBetweenSurveysData
    {
        public Guid TimeBetweenSurveysId { get; set; }
    }
}
