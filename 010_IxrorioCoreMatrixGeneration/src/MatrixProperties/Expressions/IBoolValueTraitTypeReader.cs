/*
 * Reads a boolean value for a property model in an expression scope; the generic argument chooses
 * the trait type.
 */
using Meldemex.Core.Container;
using Ixrorio.Core.Primitives;
using Ixrorio.Metadata;

namespace Ixrorio.Core.MatrixGeneration.MatrixProperties.Expressions
{
    public interface IBoolValueTraitTypeReader
    {
        bool GetBoolValue<TPropertyTraitType>(IPropertyModel key, IExpressionScope s)
            where TPropertyTraitType : IPropertyTraitType;
    }
}
