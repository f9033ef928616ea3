/*
 * Gathers derived-field meta info into one set: the injected instances plus one
 * UserDefinedDerivationMetaInfo for each system derived property that has a user-defined
 * derivation definition. The set is filled during construction. Each stored definition is
 * deserialized, and the meta property keys used by its filter criteria and argument values are
 * collected. GetInvalidateDerivedFields then selects entries that have a key and whose class
 * carries InvalidateOnStfloChangeAttribute, returning their matrix properties.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Meldemex.Core.Extensions;
using Meldemex.Core.Serialization;
using Ixrorio.Contracts.Query.Facilities.Queries;
using Ixrorio.Contracts.Query.Filters.Primitives;
using Ixrorio.Core.MatrixGeneration.MatrixProperties;
using Ixrorio.Core.Primitives;
using Ixrorio.Metadata;
using Ixrorio.Metadata.MetaProperties;
using Ixrorio.Metadata.MetaProperties.DerivedFields;
using Ixrorio.Metadata.MetaProperties.Installed;

namespace Ixrorio.Core.MatrixGeneration
{
    public class DerivedFieldMetaInfoProvider : IDerivedFieldMetaInfoProvider
    {
        private readonly IMetaPropertyProviderModel _metaPropertyProviderModel;
        private readonly IObjectSerializer _objectSerializer;
        /// <summary>
        /// Duplicates are dropped according to the items' own equality, so an instance injected
        /// twice appears once.
        /// </summary>
        private readonly ISet<IDerivedFieldMetaInfo> _set;


        public DerivedFieldMetaInfoProvider(IMetaPropertyProviderModel metaPropertyProviderModel,
            IObjectSerializer objectSerializer,
            IEnumerable<IDerivedFieldMetaInfo> derivedFields)
        {
            _metaPropertyProviderModel = metaPropertyProviderModel;
            _objectSerializer = objectSerializer;
            _set = new HashSet<IDerivedFieldMetaInfo>(derivedFields);

            // Runs inside the constructor, so the set is complete before any getter is called and
            // is never rebuilt.
            InitializeSet();
        }

        public IEnumerable<IDerivedFieldMetaInfo> GetDerivedFieldMetaInfo()
        {
            // Returns the set itself rather than a copy.
            return _set;
        }

        public IEnumerable<MatrixProperty> GetInvalidateDerivedFields()
        {
            // The null check runs before the attribute test, so ToMatrixProperty is never called
            // on a null key, and ToArray fixes the result at call time.
            return _set.Where(x => x.MetaPropertyKey != null && HasInvalidateAttribute(x)).Select(x => x.MetaPropertyKey.ToMatrixProperty())
                .ToArray();
        }

        private bool HasInvalidateAttribute(IDerivedFieldMetaInfo x)
        {
            // The lookup is made on the concrete runtime class and includes attributes inherited
            // from base classes.
            return x.GetType().GetCustomAttribute<InvalidateOnStfloChangeAttribute>() != null;
        }

        private void InitializeSet()
        {
            // Only derived properties of System origin are considered.
            var derivedFieldModels =
                _metaPropertyProviderModel.GetAllProperties()
                    .Where(x => x.FieldOriginType == FieldOriginType.System)
                    .Where(x => x.IsDerived()).ToArray();

            foreach (var derivedFieldModel in derivedFieldModels)
            {
                // Derived properties without a stored definition add nothing here.
                if (derivedFieldModel.UserDefinedDerivationDefinition != null)
                {
                    var deserialized = _objectSerializer.Deserialize<UserDefinedDerivationDefinition>(derivedFieldModel.UserDefinedDerivationDefinition);

                    var metaPropertyKey = deserialized.MetaPropertyKeyToken.ToMetaPropertyKey();

                    // With no FilterData, all three key lists are empty. Otherwise the criteria of
                    // all groups are flattened, every criterion contributes its filter property,
                    // and an argument value counts only when it references a property.
                    var filterProperties = (deserialized.FilterData == null ? new MetaPropertyKey[0] : deserialized.FilterData.Groups.SelectMany(x => x.Criteria).Select(x =>
                                                                                                              x.FilterProperty.ToMetaPropertyKey()))
                        .ToArray();

                    var filterArguments1 = (deserialized.FilterData == null ? new MetaPropertyKey[0] :deserialized.FilterData.Groups.SelectMany(x => x.Criteria)
                        .Where(x => x.ArgumentValue1 != null && x.ArgumentValue1.Property != null).Select(x => x.ArgumentValue1.Property.ToMetaPropertyKey()))
                        .ToArray();

                    var filterArguments2 = (deserialized.FilterData == null ? new MetaPropertyKey[0] :deserialized.FilterData.Groups.SelectMany(x => x.Criteria)
                        .Where(x => x.ArgumentValue2 != null && x.ArgumentValue2.Property != null).Select(x => x.ArgumentValue2.Property.ToMetaPropertyKey()))
                        .ToArray();
                          
                    // ReSharper disable once PossibleNullReferenceException
                    var allMetaPropertyKeys = filterProperties.Union(filterArguments1).Union(filterArguments2).Distinct()
                        .ToArray();

                    // For example, criteria on A and B, where B's first argument references A,
                    // yield the keys A and B once each, because Union and Distinct remove repeats.
                    var info = new UserDefinedDerivationMetaInfo();
                    info.Initialize(derivedFieldModel.MetaPropertyKey, metaPropertyKey, allMetaPropertyKeys);
                    // Added after the injected items, so an equal item already in the set is kept
                    // and this one is ignored.
                    _set.Add(info);
                }
            }
        }
    }
}
