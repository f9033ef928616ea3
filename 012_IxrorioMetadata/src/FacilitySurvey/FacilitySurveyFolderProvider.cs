/*
 * Serves active facility survey folders in the order defined by FacilitySurveyComparer. It finds a
 * folder either by id or by survey interval and date.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Meldemex.Core.Container;
using Meldemex.Core.Container.Scanning;

namespace Ixrorio.Metadata.FacilitySurvey
{
    [ExcludeFromScan]
    public class FacilitySurveyFolderProvider : IFacilitySurveyFolderProvider
    {
        private readonly Lazy<IEnumerable<FacilitySurveyFolder>> _surveyFolderRecords;

        public FacilitySurveyFolderProvider(IFacilitySurveyFolderRepository facilitySurveyFolderRepository,
            IFactory<FacilitySurveyComparer> facilitySurveyComparerFactory)
        {
            // The repository is queried when the provider is built. Only the ordering waits for
            // first use, which is also when the comparer is created; the ordered sequence is a
            // LINQ OrderBy, so it sorts again each time it is enumerated.
            var activeRecords = facilitySurveyFolderRepository.GetActive();
            _surveyFolderRecords = new Lazy<IEnumerable<FacilitySurveyFolder>>(() => activeRecords.OrderBy(x => x,
                facilitySurveyComparerFactory.Create()));
        }

        public IEnumerable<FacilitySurveyFolder> GetSurveyFolderRecords()
        {
            return _surveyFolderRecords.Value;
        }

        public FacilitySurveyFolder GetSurveyFolderRecord(Guid timeBetweenSurveysId, DateTime surveyDate)
        {
            // Both ends are inclusive, so a date equal to the end date still matches. When several
            // folders cover the date, the first in comparer order is returned; when none do, the
            // result is null.
            var ret = GetSurveyFolderRecords().Where(fs =>
                fs.TimeBetweenSurveysId == timeBetweenSurveysId &&
                fs.FacilitySurveyStartDate <= surveyDate && surveyDate <= fs.FacilitySurveyEndDate).ToArray();
            return ret.Any() ? ret.First() : null;
        }

        public FacilitySurveyFolder GetSurveyFolderRecord(Guid id)
        {
            // Returns null if no folder has the id; SingleOrDefault throws if more than one does.
            return GetSurveyFolderRecords().SingleOrDefault(fs => fs.Id == id);
        }
    }
}
