/*
 * Pairs a property definition with the properties it depends on. The property itself is read
 * through the definition rather than stored separately.
 */
using System.Collections.Generic;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Core.Matrix
{
    public class MatrixPropertyDefinitionDependency
    {
        public MatrixProperty MatrixProperty => MatrixPropertyDefinition.MatrixProperty;
        public MatrixPropertyDefinition MatrixPropertyDefinition { get; private set; }
        public IEnumerable<MatrixProperty> DependsOn { get; private set; }

        public MatrixPropertyDefinitionDependency(MatrixPropertyDefinition matrixPropertyDefinition, IEnumerable<MatrixProperty> dependsOn)
        {
            MatrixPropertyDefinition = matrixPropertyDefinition;
            // The sequence is kept as passed, without copying, so a lazy sequence is enumerated
            // again on each read of DependsOn.
            DependsOn = dependsOn;
        }

        public override string ToString()
        {
            return "Dependency:" + MatrixProperty.ToString();
        }
    }
}
