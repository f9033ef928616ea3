using Meldemex.Core.Container;
using Ixrorio.Core.Matrix;
using Ixrorio.Core.MatrixGeneration.MatrixProperties.Configuration;
using Ixrorio.Core.Primitives;
using Ixrorio.Metadata;

namespace Ixrorio.Core.MatrixGeneration.MatrixProperties.Expressions
{
    /// <summary>
    /// Reads a trait's row value as a bool.
    /// </summary>
    public class BoolValueTraitTypeReader : IBoolValueTraitTypeReader
    {
        public bool GetBoolValue<TPropertyTraitType>(IPropertyModel key, IExpressionScope s)
            where TPropertyTraitType : IPropertyTraitType
        {
            // A missing value counts as false. Otherwise the value's text must parse as a bool,
            // with case ignored, or IxrorioException is thrown.
            var value = s.GetRowValue(key.MetaPropertyKey.ToMatrixPropertyTraitType<TPropertyTraitType>());
            if (value == null)
            {
                return false;
            }

            bool b;
            if (!bool.TryParse(value.ToString(), out b))
            {
                throw new IxrorioException("{0} is not a boolean value", key);
            }

            return b;
        }
    }
}
