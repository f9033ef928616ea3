/*
 * Turns a pipeline's default location format value into its localized label, returned as a
 * one-element sequence for display.
 */
using Meldemex.Core.Container;
using Meldemex.Core.Extensions;
using Meldemex.Core.Localization;
using Ixrorio.Core.MatrixGeneration.MatrixProperties.Configuration;
using static Ixrorio.Metadata.Wkmk;
using System.Collections.Generic;

namespace Ixrorio.Core.MatrixGeneration.MatrixProperties.Expressions
{
  public static class DefaultLocationFormatExpression
  {
    public static IEnumerable<string> GetDisplayValue(IExpressionScope cx)
    {
      var value = cx.GetRowValue(Pipeline.DefaultLocationFormat);

      // The localization key is built from the template and the row's DefaultLocationFormat value,
      // so each format value needs its own string entry.
      return cx.Get<ILocalizedStrings>()["location_identifier_code_{0}".FormatWith(value)].WrapInEnumerable();
    }
  }
}
