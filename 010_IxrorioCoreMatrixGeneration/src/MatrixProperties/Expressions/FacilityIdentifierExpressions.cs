/*
 * Stores a typed facility identifier on the row, upper-casing it when the resolver requires that
 * for the identifier key, and then signals completion.
 */
using Meldemex.Core.Container;
using Ixrorio.Core.MatrixGeneration.MatrixProperties.Configuration;
using Ixrorio.Metadata;
using static Ixrorio.Metadata.Wkmk;
using System;

namespace Ixrorio.Core.MatrixGeneration.MatrixProperties.Expressions
{
  public static class FacilityIdentifierExpressions
  {
    public static void SetIdentifier(object input, IExpressionScope cx, Action callback)
    {
      var identifierKey = Facility.FacilityIdentifier;
      var forceUpperCase = cx.Get<IForcedUpperCaseResolver>().ForceUpperCase(identifierKey);
      // Null input stays null; otherwise the input's ToString result is used, upper-cased only
      // when the resolver says so.
      var valueInitial = input == null ? null : forceUpperCase ? input.ToString().ToUpper() : input.ToString();

      cx.SetRawRowValue(identifierKey, valueInitial);

      // The callback runs right after the raw write, with no second path for a failed write.
      callback();
    }
  }
}
