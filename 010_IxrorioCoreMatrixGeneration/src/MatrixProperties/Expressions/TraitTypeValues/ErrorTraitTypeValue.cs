/*
 * Combines three error sources for a cell: the UI and domain error traits and the decimal-mask
 * overflow check. HasError is true if any source reports an error. ErrorMessage joins the
 * non-empty messages in a fixed order (UI, domain, decimal mask) with newlines between them.
 */
using System.Text;
using Meldemex.Core.Container;
using Ixrorio.Metadata;
using Ixrorio.Core.MatrixGeneration.MatrixProperties.Configuration;

namespace Ixrorio.Core.MatrixGeneration.MatrixProperties.Expressions.TraitTypeValues
{
    public class ErrorTraitTypeValue : IErrorTraitTypeValue
    {
        private readonly IDecimalMaskTraitTypeValue _decimalMaskTraitTypeValue;
        private readonly IBoolValueTraitTypeReader _boolValueTraitTypeReader;

        public ErrorTraitTypeValue(
            IDecimalMaskTraitTypeValue decimalMaskTraitTypeValue,
            IBoolValueTraitTypeReader boolValueTraitTypeReader
            )
        {
            _decimalMaskTraitTypeValue = decimalMaskTraitTypeValue;
            _boolValueTraitTypeReader = boolValueTraitTypeReader;
        }

        public bool HasError(IPropertyModel key, IExpressionScope s)
        {
            // All three sources are evaluated on every call before the results are combined.
            var hasUiError = _boolValueTraitTypeReader.GetBoolValue<TraitType.HasUiError>(key,s);
            var hasDomainError = _boolValueTraitTypeReader.GetBoolValue<TraitType.HasDomainError>(key,s);
            var hasDecimalMaskError = _decimalMaskTraitTypeValue.GetDecimalMaskHasError(key, s);
            return hasUiError || hasDomainError || hasDecimalMaskError;
        }

        public string ErrorMessage(IPropertyModel key, IExpressionScope s)
        {
            // The messages are read without consulting the flags, so any non-empty trait message
            // is included.
            var uiErrorMessage = (string)s.GetRowValue(key.ToTraitType<TraitType.UiErrorMessage>());
            var domainErrorMessage = (string)s.GetRowValue(key.ToTraitType<TraitType.DomainErrorMessage>());
            var decimalMaskMessage = _decimalMaskTraitTypeValue.GetDecimalMaskHasErrorMessage(key, s);
            
            var sb = new StringBuilder();
            
            if (!string.IsNullOrEmpty(uiErrorMessage)){
                sb.Append(uiErrorMessage);
            }
            if (!string.IsNullOrEmpty(domainErrorMessage))
            {
                // A newline is added only between messages. For example, a UI message "A" and a
                // mask message "B" give "A", a newline, then "B", with no trailing newline.
                if (sb.ToString() != string.Empty)
                {
                    sb.AppendLine();
                }

                sb.Append(domainErrorMessage);
            }

            if (!string.IsNullOrEmpty(decimalMaskMessage))
            {
                if (sb.ToString() != string.Empty)
                {
                    sb.AppendLine();
                }

                sb.Append(decimalMaskMessage);
            }

            return sb.ToString();
        }
    }
}
