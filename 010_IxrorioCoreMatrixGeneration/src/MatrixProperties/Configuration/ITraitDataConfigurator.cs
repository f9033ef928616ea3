/*
 * Builds matrix property definitions with traits for a set of meta property keys, optionally
 * taking dependency properties as extra input.
 */
using System.Collections.Generic;
using Ixrorio.Core.Matrix;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Core.MatrixGeneration.MatrixProperties.Configuration
{
    public interface ITraitDataConfigurator
    {
        IEnumerable<MatrixPropertyDefinition> BuildMatrixPropertyDefinitionsWithTraits(
            IEnumerable<MetaPropertyKey> properties, IEnumerable<MatrixProperty> dependencyProperties = null);

        /// <summary>
        /// Variant that attaches a value trait and takes trait names instead of dependency
        /// properties.
        /// </summary>
        IEnumerable<MatrixPropertyDefinition> BuildMatrixPropertyDefinitionsWithValueTrait(
            IEnumerable<MetaPropertyKey> properties, IEnumerable<string> traitNames);
    }
}
