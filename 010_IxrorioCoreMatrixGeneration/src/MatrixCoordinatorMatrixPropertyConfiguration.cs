/*
 * Holds a matrix's property definitions, ad hoc properties and triggers, and answers lookups and
 * dependency questions about them. The constructor has the dependency retriever fill a map of the
 * properties that depend on each property, then indexes definitions and ad hoc properties by their
 * MatrixProperty. Ad hoc entries take precedence in definition lookup and in the recursive
 * dependency walk, where their own DependsOn list is followed instead of the retrieved map. None
 * of the methods shown change this state after construction.
 */
using System.Collections.Generic;
using System.Linq;
using Meldemex.Core.Collections;
using Meldemex.Core.Container.Scanning;
using Ixrorio.Core.Matrix;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Core.MatrixGeneration
{
    [ExcludeFromScan]
    public class MatrixCoordinatorMatrixPropertyConfiguration : IMatrixCoordinatorMatrixPropertyConfiguration
    {
        private readonly MatrixTrigger[] _matrixTriggers;
        private readonly Dictionary<MatrixProperty, MatrixPropertyDefinitionDependency> _adhocProperties;
        private readonly Dictionary<MatrixProperty, MatrixPropertyDefinition> _propertyToPropertyDefinitions;
        /// <summary>
        /// Filled only by dependencyRetriever.RetrieveDependencies in the constructor. It is keyed
        /// by a property, and its values are read as the properties that depend on that key.
        /// </summary>
        private readonly HashtableList<MatrixProperty, MatrixProperty> _propertiesThatDependOnMe = new HashtableList<MatrixProperty, MatrixProperty>();

        public MatrixCoordinatorMatrixPropertyConfiguration(IEnumerable<MatrixPropertyDefinition> definitions,
            IEnumerable<MatrixPropertyDefinitionDependency> adhocProperties,
            IDependencyRetriever dependencyRetriever,
            FacilityCode[] facilityCodes,
            bool restrictWithinFacilityCodes,
            MatrixTrigger[] matrixTriggers)
        {
            _matrixTriggers = matrixTriggers;
            MatrixPropertyDefinition[] matrixPropertyDefinitions = definitions.ToArray();
            // Dependencies are retrieved before the dictionaries are built. ToDictionary throws
            // ArgumentException if two definitions, or two ad hoc properties, share a
            // MatrixProperty.
            dependencyRetriever.RetrieveDependencies(matrixPropertyDefinitions,
                facilityCodes,
                _propertiesThatDependOnMe,
                restrictWithinFacilityCodes);
            _adhocProperties = adhocProperties.ToDictionary(x => x.MatrixProperty, x => x);
            _propertyToPropertyDefinitions = matrixPropertyDefinitions.ToDictionary(x => x.MatrixProperty, x => x);
        }

        public IEnumerable<MatrixProperty> GetMatrixProperties()
        {
            // Union removes properties that appear both as a definition and as an ad hoc property.
            return _propertyToPropertyDefinitions.Keys.Union(_adhocProperties.Keys);
        }

        public IEnumerable<MatrixPropertyDefinition> GetMatrixPropertyDefinitions()
        {
            return _propertyToPropertyDefinitions.Values.Union(_adhocProperties.Values.Select(x => x.MatrixPropertyDefinition));
        }

        public bool HasMatrixProperty(MatrixProperty matrixProperty)
        {
            // Checks regular definitions only, so an ad hoc property gives false here even though
            // GetMatrixPropertyDefinition can resolve it.
            return _propertyToPropertyDefinitions.ContainsKey(matrixProperty);
        }

        public IEnumerable<MatrixTrigger> GetMatrixTriggers()
        {
            return _matrixTriggers;
        }

        public IEnumerable<MatrixProperty> GetConfigurationDependencies()
        {
            // Returns an array copy of the keys that the dependency retriever registered.
            return _propertiesThatDependOnMe.Keys.ToArray();
        }

        /// <summary>
        /// Worked example: if B depends on A and C depends on B, asking for A yields {B, C}. The
        /// starting property appears in the result only if a cycle leads back to it. The shared set
        /// stops repeat visits and endless recursion on cycles.
        /// </summary>
        public IEnumerable<MatrixProperty> GetPropertiesThatDependOnMeRecursive(MatrixProperty matrixProperty)
        {
            HashSet<MatrixProperty> set = new HashSet<MatrixProperty>();
            GetPropertiesThatDependOnMeRecursive(matrixProperty, set);
            return set;
        }

        private void GetPropertiesThatDependOnMeRecursive(MatrixProperty matrixProperty, ISet<MatrixProperty> set)
        {
            MatrixPropertyDefinitionDependency adhocProperty;
            IEnumerable<MatrixProperty> dependsOnProperties;
            if (_adhocProperties.TryGetValue(matrixProperty, out adhocProperty))
            {
                // For an ad hoc property, only DependsOn entries known to this configuration, as
                // regular or ad hoc properties, are followed. The retrieved map is not consulted
                // for it.
                foreach (MatrixProperty dependsOnMatrixProperty in adhocProperty.DependsOn.Where(ContainsKey))
                {
                    if (set.Add(dependsOnMatrixProperty))
                    {
                        GetPropertiesThatDependOnMeRecursive(dependsOnMatrixProperty, set);
                    }
                }
            }
            else
            {
                if (!_propertiesThatDependOnMe.TryGetValue(matrixProperty, out dependsOnProperties))
                {
                    //Can be null because, right now in the UI, not every property relationship is defined with the PropertyDependency class
                    dependsOnProperties = new MatrixProperty[0];
                }

                foreach (MatrixProperty dependsOnMatrixProperty in dependsOnProperties)
                {
                    if (set.Add(dependsOnMatrixProperty))
                    {
                        GetPropertiesThatDependOnMeRecursive(dependsOnMatrixProperty, set);
                    }
                }
            }
        }

        private bool ContainsKey(MatrixProperty matrixProperty)
        {
            return _propertyToPropertyDefinitions.ContainsKey(matrixProperty) || _adhocProperties.ContainsKey(matrixProperty);
        }

        /// <summary>
        /// Ad hoc definitions are checked first. For a property that is neither ad hoc nor defined,
        /// the indexer throws KeyNotFoundException.
        /// </summary>
        public MatrixPropertyDefinition GetMatrixPropertyDefinition(MatrixProperty matrixProperty)
        {
            MatrixPropertyDefinitionDependency adhocProperty;
            if (_adhocProperties.TryGetValue(matrixProperty, out adhocProperty))
            {
                return adhocProperty.MatrixPropertyDefinition;
            }

            return _propertyToPropertyDefinitions[matrixProperty];
        }

        /// <summary>
        /// Looks only at regular definitions and never resolves ad hoc properties, unlike
        /// GetMatrixPropertyDefinition.
        /// </summary>
        public bool TryGetMatrixPropertyDefinition(MatrixProperty matrixProperty, out MatrixPropertyDefinition definition)
        {
            return _propertyToPropertyDefinitions.TryGetValue(matrixProperty, out definition);
        }
    }
}
