/*
 * For a property model in an expression scope, gives its decimal mask, whether that mask has an
 * error, and the error message.
 */
using Meldemex.Core.Container;
using Ixrorio.Metadata;

namespace Ixrorio.Core.MatrixGeneration.MatrixProperties.Expressions.TraitTypeValues
{
    public interface IDecimalMaskTraitTypeValue
    {
        string GetDecimalMask(IPropertyModel key, IExpressionScope s);

        bool GetDecimalMaskHasError(IPropertyModel key, IExpressionScope s);

        string GetDecimalMaskHasErrorMessage(IPropertyModel key, IExpressionScope s);
    }
}
