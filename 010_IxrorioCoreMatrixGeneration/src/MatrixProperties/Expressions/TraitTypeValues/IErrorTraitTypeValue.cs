/*
 * Tells whether a property model has an error in an expression scope, and gives the error message.
 */
using Meldemex.Core.Container;
using Ixrorio.Metadata;

namespace Ixrorio.Core.MatrixGeneration.MatrixProperties.Expressions.TraitTypeValues
{
    public interface IErrorTraitTypeValue
    {
        bool HasError(IPropertyModel key, IExpressionScope s);

        string ErrorMessage(IPropertyModel key, IExpressionScope s);
    }
}
