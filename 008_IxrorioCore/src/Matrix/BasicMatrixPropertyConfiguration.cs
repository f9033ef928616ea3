/*
 * Holds a fixed set of matrix property definitions keyed by their property, plus a list of
 * triggers and a dependency resolver. The constructor builds the dictionary once. Lookups,
 * existence checks and enumeration all read that dictionary, while dependency questions go to the
 * resolver. When no resolver or triggers are passed, an inner resolver that returns an empty array
 * and an empty trigger array are used, so the defaults give empty results rather than null.
 */
using Meldemex.Core.Primitives;
using Ixrorio.Core.Primitives;
using System.Collections.Generic;
using System.Linq;

namespace Ixrorio.Core.Matrix
{
    public class BasicMatrixPropertyConfiguration : IMatrixPropertyConfiguration
    {
        private readonly IMatrixPropertyDependencyResolver _dependencyResolver;
        private readonly Dictionary<MatrixProperty, MatrixPropertyDefinition> _propertyToPropertyDefinitions;
        private readonly MatrixTrigger[] _matrixTriggers;

        public BasicMatrixPropertyConfiguration(
            IEnumerable<MatrixPropertyDefinition> definitions,
            IMatrixPropertyDependencyResolver dependencyResolver = null,
            MatrixTrigger[] matrixTriggers = null)
        {
            _dependencyResolver = dependencyResolver ?? new NullMatrixPropertyDependencyResolver();
            // ToDictionary throws ArgumentException when two definitions share a MatrixProperty,
            // so duplicates make construction fail. A null definitions sequence also throws here.
            _propertyToPropertyDefinitions = definitions.ToDictionary(x => x.MatrixProperty, x => x);
            _matrixTriggers = matrixTriggers ?? new MatrixTrigger[] { };
        }

        public IEnumerable<MatrixTrigger> GetMatrixTriggers()
        {
            return _matrixTriggers;
        }

        public IEnumerable<MatrixProperty> GetMatrixProperties()
        {
            return _propertyToPropertyDefinitions.Keys;
        }

        public IEnumerable<MatrixPropertyDefinition> GetMatrixPropertyDefinitions()
        {
            return _propertyToPropertyDefinitions.Values;
        }

        public IEnumerable<MatrixProperty> GetPropertiesThatDependOnMeRecursive(
            MatrixProperty matrixProperty)
        {
            return _dependencyResolver.GetPropertiesThatDependOnMeRecursive(matrixProperty);
        }

        public bool HasMatrixProperty(MatrixProperty matrixProperty)
        {
            return _propertyToPropertyDefinitions.ContainsKey(matrixProperty);
        }

        public MatrixPropertyDefinition GetMatrixPropertyDefinition(MatrixProperty matrixProperty)
        {
            // The indexer throws KeyNotFoundException for a property that was not configured. Use
            // TryGetMatrixPropertyDefinition or HasMatrixProperty when the property may be absent.
            return _propertyToPropertyDefinitions[matrixProperty];
        }

        public bool TryGetMatrixPropertyDefinition(
            MatrixProperty matrixProperty,
            out MatrixPropertyDefinition definition)
        {
            return _propertyToPropertyDefinitions.TryGetValue(matrixProperty, out definition);
        }
      
        /// <summary>
        /// Default resolver used when the constructor gets none. Every property is reported as
        /// having no dependents.
        /// </summary>
        private class NullMatrixPropertyDependencyResolver : IMatrixPropertyDependencyResolver
        {
            public MatrixProperty[] GetPropertiesThatDependOnMeRecursive(MatrixProperty matrixProperty)
            {
                return new MatrixProperty[]{};
            }
        }
    }
}
