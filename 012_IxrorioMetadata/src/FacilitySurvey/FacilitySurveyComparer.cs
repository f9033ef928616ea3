/*
 * Orders facility survey folders and folder items by start date, newest first, and breaks ties by
 * survey name. Both public overloads pass the same two fields of each argument to one shared
 * private routine.
 */
using System;
using Ixrorio.Contracts.Query.SurveyFolderMaintenance.Primitives;

namespace Ixrorio.Metadata.FacilitySurvey
{
    public class FacilitySurveyComparer : IFacilitySurveyComparer
    {
        public int Compare(FacilitySurveyFolderItem x, FacilitySurveyFolderItem y)
        {
            return CompareInternal(x.FacilitySurveyStartDate, x.FacilitySurveySurveyName,
                y.FacilitySurveyStartDate, y.FacilitySurveySurveyName);
        }

        public int Compare(FacilitySurveyFolder x, FacilitySurveyFolder y)
        {
            return CompareInternal(x.FacilitySurveyStartDate, x.FacilitySurveySurveyName,
                y.FacilitySurveyStartDate, y.FacilitySurveySurveyName);
        }

        private static int CompareInternal(DateTime xStartDate, string xName, DateTime yStartDate, string yName)
        {
            // The operands are swapped so later dates sort first: with x starting in March and y
            // in January, y.CompareTo(x) is negative and x is placed ahead of y.
            var result = (xStartDate == yStartDate) ? 0 : yStartDate.CompareTo(xStartDate);

            if (result == 0)
            {
                // Same start date falls back to an ordinal, case-sensitive name comparison, where
                // a null name sorts before any non-null name.
                result = string.CompareOrdinal(xName, yName);
            }

            return result;
        }
    }
}
