/*
 * Builds a compensation run identifier for the current matrix row by pairing the run id stored
 * under the property's meta key with the localized "compensation_run" display text.
 */
using Meldemex.Core.Container;
using Meldemex.Core.Localization;
using Ixrorio.Contracts.Metadata.Memo;
using Ixrorio.Core.MatrixGeneration.MatrixProperties.Configuration;
using Ixrorio.Metadata;
using static Ixrorio.Metadata.Wkmk;
using System;

namespace Ixrorio.Core.MatrixGeneration.MatrixProperties.Expressions
{
  public class CompensationRunExpression
  {
    public static CompensationRunIdentifier GetCompensationRunIdentifier(IPropertyModel propertyModel, IExpressionScope expressionScope)
    {
      // A row with no value falls back to Guid.Empty; a non-null value must be a boxed Guid, or
      // the unboxing cast throws.
      var compensationRunId = (Guid) (expressionScope.GetRowValue(propertyModel.MetaPropertyKey) ?? Guid.Empty);
      var localizedStrings = expressionScope.Get<ILocalizedStrings>();
      var displayText = localizedStrings["compensation_run"];
      return new CompensationRunIdentifier
      {
        CompensationRunId = compensationRunId,
        DisplayText = displayText
      };
    }
  }
}
