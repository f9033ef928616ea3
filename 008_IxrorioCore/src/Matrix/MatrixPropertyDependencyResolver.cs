/*
 * Records which matrix properties depend on which, and answers the question of what must be
 * recomputed when a property changes. The links are stored in reverse: from a dependency to the
 * properties that use it. Add builds this map. GetPropertiesThatDependOnMeRecursive walks it
 * depth-first and collects every direct and indirect dependent into one set. A visited check stops
 * cycles.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using Meldemex.Core.Container.Scanning;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Core.Matrix
{
    [ExcludeFromScan]
    public class MatrixPropertyDependencyResolver : IMatrixPropertyDependencyResolver
    {
        /// <summary>
        /// Maps a property to the set of properties that list it as a dependency, so a change on
        /// the key can be spread to its dependents.
        /// </summary>
        private readonly ConcurrentDictionary<MatrixProperty, HashSet<MatrixProperty>> _itemToDependencies = new ConcurrentDictionary<MatrixProperty, HashSet<MatrixProperty>>();

        /// <summary>
        /// For Add(C, A, B) the map gains A→{C} and B→{C}. Calling it with no dependencies leaves
        /// the map unchanged, and repeated pairs collapse in the HashSet.
        /// </summary>
        public void Add(MatrixProperty matrixProperty, params MatrixProperty[] dependencies)
        {
            foreach (var dependency in dependencies)
            {
                HashSet<MatrixProperty> childrenAsDependent;
                if (!_itemToDependencies.TryGetValue(dependency, out childrenAsDependent))
                {
                    childrenAsDependent = new HashSet<MatrixProperty>();
                    _itemToDependencies[dependency] = childrenAsDependent;
                }
                childrenAsDependent.Add(matrixProperty);
            }
        }

        /// <summary>
        /// With A→{C} and C→{D}, asking for A returns C and D but not A. With a cycle A↔B, asking
        /// for A returns both B and A. The array order follows the HashSet and is unspecified.
        /// </summary>
        public MatrixProperty[] GetPropertiesThatDependOnMeRecursive(MatrixProperty matrixProperty)
        {
            var dependencies = new HashSet<MatrixProperty>();

            GetPropertiesThatDependOnMeRecursive(matrixProperty, dependencies);

            return dependencies.ToArray();
        }

        private void GetPropertiesThatDependOnMeRecursive(MatrixProperty matrixProperty, ISet<MatrixProperty> dependencySet)
        {
            HashSet<MatrixProperty> dependencies;
            if (!_itemToDependencies.TryGetValue(matrixProperty, out dependencies))
                return;

            // A property with no entry in the map ends the recursion at the TryGetValue check
            // above.
            foreach (var otherProperty in dependencies)
                if (dependencySet.Add(otherProperty)) // Dont re-process properties that has already been discovered as requiring recomputation
                    GetPropertiesThatDependOnMeRecursive(otherProperty, dependencySet);
        }

    }
}
