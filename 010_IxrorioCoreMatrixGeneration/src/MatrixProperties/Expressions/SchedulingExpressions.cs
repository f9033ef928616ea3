/*
 * Display expressions for schedule fields: a survey interval id becomes its display text, and a
 * month number becomes a month name.
 */
using System;
using Meldemex.Core.Container;
using Meldemex.Core.Collections;
using Meldemex.Core.Services;
using Ixrorio.Core.MatrixGeneration.MatrixProperties.Configuration;
using Ixrorio.Core.Matrix;
using Ixrorio.Metadata.MetaScheduling;
using static Ixrorio.Metadata.Wkmk;

namespace Ixrorio.Core.MatrixGeneration.MatrixProperties.Expressions
{
    public class SchedulingExpressions
    {
        public static string GetTimeBetweenSurveysOutput(IExpressionScope cx)
        {
            var id = (Guid?)cx.GetRowValue(Facility_OTDs.TimeBetweenSurveysFromSchedule);
            // A null id is looked up as Guid.Empty.
            return cx.Get<IMatrixGridCache>().Get<IMetaTimeBetweenSurveysProvider>().GetDisplayFor(id ?? Guid.Empty);
        }

        public static string GetTargetMonthFromSchedule(IExpressionScope cx)
        {
            // Null or 0 gives null. Any other value must be 1 to 12, or the DateTime constructor
            // throws. For 3 the result is "MMMM" of March in the current year under the current
            // culture, e.g. "March".
            var idObj = (Int32?)cx.GetRowValue(Facility_OTDs.TargetMonthFromSchedule);
            var id = idObj != null ? Convert.ToInt32(idObj) : 0;

            if (id == 0)
            {
                return null;
            }

            var currentDate = cx.Get<ICurrentDateTime>().Today();
            currentDate = new DateTime(currentDate.Year, id, 1);
            return currentDate.ToString("MMMM");
        }
    }
}
