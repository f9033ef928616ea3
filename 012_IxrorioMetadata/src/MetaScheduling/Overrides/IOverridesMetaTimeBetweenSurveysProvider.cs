/*
 * Contract that maps a sequence of TimeBetweenSurveysData to an overridden sequence and separately
 * exposes the TimeBetweenSurveysOverrideData records.
 */
using System.Collections.Generic;
using Ixrorio.Contracts.Metadata.MetaScheduling.Primatives;

namespace Ixrorio.Metadata.MetaScheduling.Overrides
{
    public interface IOverridesMetaTimeBetweenSurveysProvider
    {
    	IEnumerable<TimeBetweenSurveysData> ApplyTimeBetweenSurveysOverrides(IEnumerable<TimeBetweenSurveysData> types);
    	IEnumerable<TimeBetweenSurveysOverrideData> GetTimeBetweenSurveysOverrides();
    }
}
