/*
 * Answers dependency questions over a flattened table of property attributes, which the injected
 * initializer builds when the base class calls InitializeInner. The recursive lookup starts at one
 * attribute, iterates its listed dependencies, also visits the sibling output-expression
 * attributes of each one, and carries the path of keys so far to detect cycles for attributes that
 * demand it.
 */
using System.Collections.Generic;
using System.Linq;
using Meldemex.Core.Collections;
using Meldemex.Core.Container.Scanning;
using Ixrorio.Core;
using Ixrorio.Metadata.MetaParents;

namespace Ixrorio.Metadata.MetaProperties
{
    [ExcludeFromScan]
    public class FlattenMetaPropertiesProvider : MetaPropertiesProviderBase, IFlattenMetaPropertiesProvider
    {
        private readonly IFlattenMetaPropertiesProviderDataInitializer _dataInitializer;

        public FlattenMetaPropertiesProvider(IFlattenMetaPropertiesProviderDataInitializer dataInitializer)
        {
            _dataInitializer = dataInitializer;
        }

        public IEnumerable<BootstrapMetadataDependency> GetDirectDependencies(string parent, string property, string attribute)
        {
            // ToArray materializes the lazy sequence, so the caller receives a fixed array.
            return GetAttribute(parent, property, attribute).Dependencies.Value.ToArray();
        }
        public IEnumerable<BootstrapMetadataDependency> GetDependenciesRecursive(string parent, string property, string attributeName)
        {
            var key = new BootstrapMetadataDependency(parent, property, attributeName);
            // The start key goes into roots but not into the result, so it appears in the output
            // only if some dependency leads back to it.
            var roots = new HashSet<BootstrapMetadataDependency> { key };
            var collections = new HashSet<BootstrapMetadataDependency>();
            CollectDependenciesRecursive(key, collections,  roots);
            return collections;
        }

        private void CollectDependenciesRecursive(BootstrapMetadataDependency dependency, HashSet<BootstrapMetadataDependency> set, HashSet<BootstrapMetadataDependency> roots)
        {
            // Keys already in the set are skipped, which stops revisits and endless loops on
            // cyclic graphs.
            if (set.Contains(dependency))
            {
                return;
            }

            var currentAttribute = GetAttribute(dependency.Parent, dependency.Property, dependency.Attribute);
            var dependencies = currentAttribute.Dependencies.Value.ToArray();

            if (currentAttribute.FailOnCircularDependencies)
            {
                // Only a calculated dependency that is already on the current path counts as a
                // cycle; a constant attribute pointing back is tolerated.
                var circularDependency = dependencies.FirstOrDefault(x => IsCalculated(x.Parent, x.Property, x.Attribute) && roots.Contains(x));
                if (circularDependency != null)
                {
                    throw new IxrorioException("Circular '{0}' dependency detected while resolving dependencies for '{1}'", circularDependency, dependency);
                }
            }

            foreach (var d in dependencies)
            {
                if (set.Add(d))
                {
                    // Each branch gets its own copy of the path, so siblings never see each
                    // other's keys as ancestors.
                    var roots1 = new HashSet<BootstrapMetadataDependency>(roots) { d };
                    CollectDependenciesRecursive(d, set, roots1);
                    foreach (var synonym in AttributeSynonyms(d.Attribute))
                    {
                        // A dependency on any output-expression attribute also pulls in the other
                        // three of the same property, so a dependency on Value also reaches what
                        // OutputExpression depends on.
                        var synonymD = new BootstrapMetadataDependency(d.Parent, d.Property, synonym);
                        CollectDependenciesRecursive(synonymD, set, roots1);
                    }
                }
            }
        }

        private static IEnumerable<string> AttributeSynonyms(string attribute)
        {
            var outputExpressionSynonyms = new[]
                {
                    "Value",
                    "OutputExpression",
                    "InheritedOutputExpression",
                    "PriorityInheritedOutputExpression"
                };

            // Example: "InheritedOutputExpression" yields Value, OutputExpression and
            // PriorityInheritedOutputExpression; any name outside the four yields an empty
            // sequence.
            if (!outputExpressionSynonyms.Contains(attribute))
            {
                return Enumerable.Empty<string>();
            }

            return outputExpressionSynonyms.Except(new[] { attribute });
        }

        private bool IsCalculated(string parent, string property, string attribute)
        {
            // Checks only that the Lazy wrapper exists; the expression itself is not built.
            return GetAttribute(parent, property, attribute).ValueExpression != null;
        }

        protected override ThreeDimHashtable<string, string, string, BootstrapMetadataPropertyAttribute> InitializeInner()
        {
            return _dataInitializer.Initialize();
        }
    }
}
