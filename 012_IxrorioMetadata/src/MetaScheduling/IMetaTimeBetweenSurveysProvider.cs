/*
 * Exposes time-between-surveys data by Guid id or as full, raw and override lists, with a display
 * string per id and lists of target months, target years and grace periods.
 */
using System.Collections.Generic;
using Ixrorio.Contracts.Metadata.MetaScheduling.Primatives;
using Ixrorio.Core;

namespace Ixrorio.Metadata.MetaScheduling
{
    using System;

    public interface IMetaTimeBetweenSurveysProvider
    {
        void Initialize();
        TimeBetweenSurveysData GetFor(Guid id);
        /// <summary>
        /// Returns display text for the entry with the given id, while GetFor returns the data
        /// itself.
        /// </summary>
        String GetDisplayFor(Guid id);
        IEnumerable<TimeBetweenSurveysData> GetTimeBetweenSurveys();
        IEnumerable<TimeBetweenSurveysData> GetTimeBetweenSurveysRaw();
        IEnumerable<int> GetTargetMonths();
        IEnumerable<int> GetTargetYears();
        IEnumerable<Tuple<decimal?, int?>> GetGracePeriods(); //Consists Moniker and Period
        IEnumerable<TimeBetweenSurveysData> GetTimeBetweenSurveysOverrides();
    }
}
