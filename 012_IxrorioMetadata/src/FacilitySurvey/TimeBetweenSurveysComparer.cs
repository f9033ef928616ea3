/*
 * Orders time-between-surveys entries by their interval length in months. The constructor loads
 * the entries once from a freshly created meta provider and keys them by Id. Compare looks up both
 * ids and converts each entry's unit and amount to months through the value provider before
 * comparing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Meldemex.Core.Container;
using Ixrorio.Contracts.Metadata.MetaScheduling.Primatives;
using Ixrorio.Metadata.MetaScheduling;

namespace Ixrorio.Metadata.FacilitySurvey
{
    public class TimeBetweenSurveysComparer : ITimeBetweenSurveysComparer
    {
        private readonly ITimeBetweenSurveysValueProvider _timeBetweenSurveysValueProvider;
        private readonly IDictionary<Guid, TimeBetweenSurveysData> _sourceItems;

        public TimeBetweenSurveysComparer(IFactory<IMetaTimeBetweenSurveysProvider> metaTimeBetweenSurveysProvider, ITimeBetweenSurveysValueProvider timeBetweenSurveysValueProvider)
        {
            _timeBetweenSurveysValueProvider = timeBetweenSurveysValueProvider;

            // Snapshot taken at construction: entries without an Id are dropped, and ToDictionary
            // throws if two entries share an Id. Entries added later are not seen.
            _sourceItems = metaTimeBetweenSurveysProvider.Create()
                .GetTimeBetweenSurveys().Where(x => x.Id.HasValue).ToDictionary(x => x.Id.Value);
        }

        public int Compare(Guid id, Guid idToCompare)
        {
            // An id missing from the snapshot makes the indexer throw KeyNotFoundException.
            var timeBetweenSurveysData = _sourceItems[id];
            var timeBetweenSurveysDataToCompare = _sourceItems[idToCompare];

            var monthsTo = _timeBetweenSurveysValueProvider.GetTimeBetweenSurveysInMonths(
                timeBetweenSurveysData.TimeBetweenSurveysUnit, 
                timeBetweenSurveysData.TimeBetweenSurveys);

            var monthsFrom = _timeBetweenSurveysValueProvider.GetTimeBetweenSurveysInMonths(
                timeBetweenSurveysDataToCompare.TimeBetweenSurveysUnit, 
                timeBetweenSurveysDataToCompare.TimeBetweenSurveys);

            // Positive when the first id's interval is longer, for example 12 months against 6
            // months gives a positive result, and equal month counts give 0.
            return monthsTo.CompareTo(monthsFrom);
        }
    }
}
