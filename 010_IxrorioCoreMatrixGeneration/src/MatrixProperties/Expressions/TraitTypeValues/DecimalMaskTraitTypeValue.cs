/*
 * Computes display masks and overflow errors for numeric properties; non-numeric properties get an
 * empty mask and no error. Six test point detail reading keys take their size and decimals from a
 * test point inspection property named by the row's IxrorioFieldName value. That name is split
 * into on and off field names, and on-side readings use the on field. Other numeric properties use
 * their own size and decimals and never report an overflow here. GetDecimalMaskHasErrorMessage
 * builds its message only after GetDecimalMaskHasError returns true, repeating the same field
 * lookup and maximum.
 */
using System;
using System.Globalization;
using Meldemex.Core.Container;
using Meldemex.Core.Extensions;
using Ixrorio.Core.Matrix;
using Ixrorio.Core.MatrixGeneration.MatrixProperties.Configuration;
using Ixrorio.Core.Primitives;
using Ixrorio.Metadata;
using Ixrorio.Metadata.MetaProperties.Installed;
using static Ixrorio.Metadata.Wkmk;

namespace Ixrorio.Core.MatrixGeneration.MatrixProperties.Expressions.TraitTypeValues
{
    public class DecimalMaskTraitTypeValue :
        IDecimalMaskTraitTypeValue
    {
       /// <summary>
       /// Supplies the property model, with its size and decimals, for the inspection field key
       /// built from the row.
       /// </summary>
       private readonly IMetaPropertyProviderModel _mppm;
       private readonly IDecimalMask _decimalMask;

        public DecimalMaskTraitTypeValue(IMetaPropertyProviderModel mppm, IDecimalMask decimalMask)
        {
            _mppm = mppm;
            _decimalMask = decimalMask;
        }

        public string GetDecimalMask(IPropertyModel key, IExpressionScope s)
        {

            if (key.SqlDataType != SqlDataType.numeric)
            {
                return string.Empty;
            }

            // For test point detail readings, the mask comes from the inspection field named in
            // the row's IxrorioFieldName, not from the detail property itself.
            if (IsMaskedDetailKey(key))
            {
                var rowValue = s.GetRowValue(IxrorioFieldName);
                if (rowValue == null)
                {
                    // With no field name in the row, the detail property's own size and decimals
                    // give the mask.
                    return _decimalMask.Mask(key.Size, key.Decimals);
                }
                var pipelineFieldKey = GetIxrorioFieldMetaPropertyKey(key, rowValue.ToString());
                var pipelineFieldKeyModel = _mppm.GetProperty(pipelineFieldKey);

                return _decimalMask.Mask(pipelineFieldKeyModel.Size, pipelineFieldKeyModel.Decimals);

            }

            return _decimalMask.Mask(key.Size, key.Decimals);
        }

        /// <summary>
        /// Three on-side readings (on, uncompensated on, on delta) and their three off-side
        /// counterparts.
        /// </summary>
        private static bool IsMaskedDetailKey(IPropertyModel key)
        {
            var propertyKey = key.MetaPropertyKey;
            return propertyKey == TestPointDetailInspection.OnReading 
                || propertyKey == TestPointDetailInspection.OffReading
                || propertyKey == TestPointDetailInspection.UncompensatedOffReading
                || propertyKey == TestPointDetailInspection.UncompensatedOnReading
                || propertyKey == TestPointDetailInspection.OnReadingDelta
                || propertyKey == TestPointDetailInspection.OffReadingDelta;
        }

        private static readonly MetaPropertyKey IxrorioFieldName = TestPointDetailInformation.IxrorioFieldName;

        /// <summary>
        /// True only for a detail reading whose value exceeds the largest number its inspection
        /// field's size and decimals allow. A missing field name, a missing value or an unparsable
        /// value all give false.
        /// </summary>
        public bool GetDecimalMaskHasError(IPropertyModel key, IExpressionScope s)
        {
            if (key.SqlDataType != SqlDataType.numeric)
            {
                return false;
            }

            if (IsMaskedDetailKey(key))
            {
                var rowValue = s.GetRowValue(IxrorioFieldName);
                if (rowValue == null)
                {
                    return false;
                }

                var pipelineFieldKey = GetIxrorioFieldMetaPropertyKey(key, rowValue.ToString());
                var pipelineFieldKeyModel = _mppm.GetProperty(pipelineFieldKey);

                var value = s.GetRowValue(key.MetaPropertyKey.ToMatrixPropertyTraitType<TraitType.Value>());
                if (value == null)
                {
                    return false;
                }
                if (!decimal.TryParse(value.ToString(), out var valueAsDecimal))
                {
                    return false;
                }
                // The maximum has Size − Decimals nines before the point and Decimals nines after,
                // with a missing Size or Decimals counted as 0. For example, Size 5 and Decimals 2
                // give "999.99", so a value of 1000 is an error. The string is parsed with
                // invariant culture so the point always reads as a decimal separator.
                var leftOfDecimal = new String('9', (int)(pipelineFieldKeyModel.Size.GetValueOrDefault() - pipelineFieldKeyModel.Decimals.GetValueOrDefault()));
                
                var rightOfDecimal = new String('9', (int)pipelineFieldKeyModel.Decimals.GetValueOrDefault());
                var maxAllowedDecimal = Convert.ToDecimal("{0}.{1}".FormatWith(leftOfDecimal, rightOfDecimal), CultureInfo.InvariantCulture);
                return valueAsDecimal > maxAllowedDecimal;
            }

            return false;
        }

        /// <summary>
        /// Returns an empty string unless GetDecimalMaskHasError is true. Otherwise it rebuilds the
        /// same maximum and gives, for example, "1000 exceeds maximum value of 999.99".
        /// </summary>
        public string GetDecimalMaskHasErrorMessage(IPropertyModel key, IExpressionScope s)
        {
            if (!GetDecimalMaskHasError(key, s))
            {
                return string.Empty;
            }

            if (IsMaskedDetailKey(key))
            {
                var rowValue = s.GetRowValue(IxrorioFieldName);
                if (rowValue == null)
                {
                    return string.Empty;
                }

                var pipelineFieldKey = GetIxrorioFieldMetaPropertyKey(key, rowValue.ToString());
                var pipelineFieldKeyModel = _mppm.GetProperty(pipelineFieldKey);

                var value = s.GetRowValue(key.MetaPropertyKey.ToMatrixPropertyTraitType<TraitType.Value>());
                var leftOfDecimal = new String('9', (int)(pipelineFieldKeyModel.Size.GetValueOrDefault() - pipelineFieldKeyModel.Decimals.GetValueOrDefault()));
                var rightOfDecimal = new String('9', (int)pipelineFieldKeyModel.Decimals.GetValueOrDefault());
                var maxAllowedDecimal = Convert.ToDecimal("{0}.{1}".FormatWith(leftOfDecimal, rightOfDecimal), CultureInfo.InvariantCulture);
                return "{0} exceeds maximum value of {1}".FormatWith(value, maxAllowedDecimal);

            }

            return string.Empty;
        }

        /// <summary>
        /// Splits the row's field name with IxrorioFieldNameSplitter and takes the on or off part,
        /// depending on the reading. The resulting key sits under the TestPointInspection parent.
        /// </summary>
        private static MetaPropertyKey GetIxrorioFieldMetaPropertyKey(IPropertyModel key, string ixrorioFieldName)
        {
            var splitFields = IxrorioFieldNameSplitter.Split(ixrorioFieldName);
            var fieldToFetch = IsOnReading(key) ? splitFields.OnField : splitFields.OffField;
            return new MetaPropertyKey(Wkmk.TestPointInspection.AsMetaParentKey(), fieldToFetch);
        }

        /// <summary>
        /// The three on-side readings; every other masked detail key takes the off field.
        /// </summary>
        private static bool IsOnReading(IPropertyModel key)
        {
            return key.MetaPropertyKey == TestPointDetailInspection.OnReading || key.MetaPropertyKey == TestPointDetailInspection.UncompensatedOnReading || key.MetaPropertyKey == TestPointDetailInspection.OnReadingDelta;
        }
    }
}
