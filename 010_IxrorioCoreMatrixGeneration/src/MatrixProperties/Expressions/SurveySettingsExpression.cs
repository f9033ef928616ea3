/*
 * Builds the survey-settings identifier for a cell. It pairs the row's Guid under the property
 * key, or Guid.Empty when the row has none, with the localized "survey_settings" text as display
 * text.
 */
using System;
using Meldemex.Core.Container;
using Meldemex.Core.Localization;
using Ixrorio.Contracts.Metadata.AttachedDocument;
using Ixrorio.Core.Primitives;
using Ixrorio.Core.MatrixGeneration.MatrixProperties.Configuration;
using Ixrorio.Metadata;
using Meldemex.Core.Extensions;

namespace Ixrorio.Core.MatrixGeneration.MatrixProperties.Expressions
{
    public class SurveySettingsExpression
    {
        public static SurveySettingsIdentifier GetSurveySettingsIdentifier(IPropertyModel propertyModel, IExpressionScope expressionScope)
        {
            // The unboxing cast throws if the row holds a non-null value that is not a Guid.
            var surveySettingsId = (Guid)(expressionScope.GetRowValue(propertyModel.MetaPropertyKey) ?? Guid.Empty);
            var localizer = expressionScope.Get<ILocalizedStrings>();
            return new SurveySettingsIdentifier { SurveySettingsId = surveySettingsId, DisplayText = localizer["survey_settings"] };
        }
    }
}
