/*
 * Gathers, for every pair of meta property key and attribute name, the metadata dependencies that
 * the meta property provider returns, and turns those whose attribute maps to the Value trait type
 * into matrix properties. For each kept dependency it also adds an Id property with the Value
 * trait on the same parent. Results collect in a set, so repeats collapse, and come back as an
 * array.
 */
using System.Collections.Generic;
using System.Linq;

using Meldemex.Core.Extensions;

using Ixrorio.Core.Matrix;
using Ixrorio.Core.MatrixGeneration.MatrixProperties;
using Ixrorio.Core.Primitives;
using Ixrorio.Metadata.MetaProperties;

namespace Ixrorio.Core.MatrixGeneration.PropertySources
{
    public class AttributeExpressionsDependenciesProvider : IAttributeExpressionsDependenciesProvider
    {
        private readonly IMetaPropertyProvider _metaPropertyProvider;

        public AttributeExpressionsDependenciesProvider(IMetaPropertyProvider metaPropertyProvider)
        {
            _metaPropertyProvider = metaPropertyProvider;
        }

        public IEnumerable<MatrixProperty> GetAttributeExpressionsDependencyMatrixProperties(IEnumerable<MetaPropertyKey> metaPropertyKeys,
            IEnumerable<string> attributeNames)
        {
            var keys = metaPropertyKeys.ToArray();
            var names = attributeNames.ToArray();

            // A set despite its name: adding an equal MatrixProperty again leaves one entry, by
            // MatrixProperty equality.
            var list = new HashSet<MatrixProperty>();

            foreach (MetaPropertyKey key in keys)
            {
                foreach (string attribute in names)
                {
                    // The provider is called once per key and attribute, so 3 keys and 2 names
                    // make 6 calls.
                    var dependencies = _metaPropertyProvider.GetBootstrapMetadataDependenciesRecursive(key, attribute).ToSet();

                    foreach (var dependency in dependencies)
                    {
                        // Only dependencies whose translated attribute equals the Value trait name
                        // are kept; others get neither an entry nor an Id.
                        if (dependency.Attribute.TranslateAttributeFromDslToTraitType() != typeof(TraitType.Value).Name)
                        {
                            continue;
                        }

                        // Add primary dependency
                        list.Add(dependency.ToMetaPropertyKey().ToMatrixProperty());

                        // Add id of same parent - it is still necessary for hasValue
                        if (!list.Any(d => d.Parent == dependency.Parent && d.Property == "Id"))
                        {
                            // Added only when no Id for this parent is in the set yet, whatever
                            // its trait, so a parent with many Value dependencies gets one Id
                            // entry.
                            list.Add(new MatrixProperty(dependency.Parent, "Id", typeof(TraitType.Value).Name));
                        }
                    }
                }
            }

            // If either input sequence is empty the loops never run and the array is empty.
            return list.ToArray();
        }
    }
}
