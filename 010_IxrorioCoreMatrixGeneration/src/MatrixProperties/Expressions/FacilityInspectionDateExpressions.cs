/*
 * Writes a facility inspection date to the row, keeping only the calendar date of a DateTime
 * input.
 */
using Meldemex.Core.Container;
using Ixrorio.Core.MatrixGeneration.MatrixProperties.Configuration;
using static Ixrorio.Metadata.Wkmk;
using System;

namespace Ixrorio.Core.MatrixGeneration.MatrixProperties.Expressions
{
  public static class FacilityInspectionDateExpressions
  {
    public static void SetInspectionDate(object input, IExpressionScope cx, Action callback)
    {
      var key = FacilityInspection.FacilityInspectionDateTime;
      // Non-null input must be a DateTime, or the cast throws; .Date drops the time of day, and
      // the same callback is passed for both continuations.
      cx.SetRowValue(key, input == null ? null : (object)((DateTime)input).Date, callback, callback);
    }
  }
}
