/*
 * Exposes a facility's other routes as a list split from one pipe-delimited row value.
 */
using Meldemex.Core.Container;
using Ixrorio.Core.MatrixGeneration.MatrixProperties.Configuration;
using static Ixrorio.Metadata.Wkmk;
using System;
using System.Collections.Generic;

namespace Ixrorio.Core.MatrixGeneration.MatrixProperties.Expressions
{
  public class FacilityRouteExpression
  {
    public static IEnumerable<string> GetFacilityOtherRoutes(IExpressionScope cx)
    {
      // A null or empty value returns null rather than an empty sequence; "A|B" gives "A" and "B",
      // and "A||B" keeps an empty middle entry.
      var value = ((string)cx.GetRowValue(Facility.FacilityOtherRoutes));
      if (string.IsNullOrEmpty(value))
      {
        return null;
      }

      return value.Split('|');
    }
  }
}
