/*
 * Maps a row's facility type code to the facility name held by the meta facility provider,
 * returned as a one-element sequence.
 */
using Meldemex.Core.Container;
using Meldemex.Core.Extensions;
using Ixrorio.Core.MatrixGeneration.MatrixProperties.Configuration;
using Ixrorio.Metadata.MetaFacilities;
using static Ixrorio.Metadata.Wkmk;
using System.Collections.Generic;

namespace Ixrorio.Core.MatrixGeneration.MatrixProperties.Expressions
{
  public static class FacilityTypeExpression
  {
    public static IEnumerable<string> GetDisplayValue(IExpressionScope cx)
    {
      var facilityCode = cx.GetRowValue(Facility.FacilityType);
      // A missing type still yields one null element instead of an empty sequence.
      if (facilityCode == null)
      {
        return new string[] { null };
      }

      // The code's ToString text becomes a FacilityCode, and the provider's Name attribute for
      // that code is the display value.
      return cx.Get<IMetaFacilityProvider>().GetFacilityAttribute<string>(
        new Core.Primitives.FacilityCode(facilityCode.ToString()), item => item.Name).WrapInEnumerable();
    }
  }
}
