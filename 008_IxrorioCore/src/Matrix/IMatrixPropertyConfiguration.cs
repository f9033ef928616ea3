/*
 * Declares the property schema a matrix uses: its properties, their definitions and triggers, and
 * the properties that depend on a given one, found recursively. TryGetMatrixPropertyDefinition
 * follows the usual Try pattern, returning a bool with the definition as an out value.
 */
using System.Collections.Generic;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Core.Matrix
{
    public interface IMatrixPropertyConfiguration
    {
        IEnumerable<MatrixProperty> GetMatrixProperties();

        IEnumerable<MatrixProperty> GetPropertiesThatDependOnMeRecursive(MatrixProperty matrixProperty);

        IEnumerable<MatrixPropertyDefinition> GetMatrixPropertyDefinitions();

        MatrixPropertyDefinition GetMatrixPropertyDefinition(MatrixProperty matrixProperty);

        bool HasMatrixProperty(MatrixProperty matrixProperty);

        bool TryGetMatrixPropertyDefinition(MatrixProperty matrixProperty, out MatrixPropertyDefinition definition);

        IEnumerable<MatrixTrigger> GetMatrixTriggers();
    }
}
