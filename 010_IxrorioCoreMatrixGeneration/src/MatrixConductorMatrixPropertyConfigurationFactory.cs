/*
 * Builds matrix property configurations from expanded meta property keys. Both Create and
 * CreateReadOnly turn the keys into definitions through the trait data configurator and wrap them,
 * together with any ad hoc properties, in a MatrixCoordinatorMatrixPropertyConfiguration. They
 * differ in which dependency retriever they pass, whether triggers are included and whether
 * dependency keys are forwarded. The read-only variant also checks that every Value-trait property
 * has a definition.
 */
using System.Collections.Generic;
using System.Linq;
using Ixrorio.Core.Matrix;
using Ixrorio.Core.MatrixGeneration.Configuration;
using Ixrorio.Core.MatrixGeneration.MatrixProperties.Configuration;
using static Ixrorio.Core.MatrixGeneration.MatrixProperties.TraitType;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Core.MatrixGeneration
{
    public class MatrixConductorMatrixPropertyConfigurationFactory : IMatrixConductorMatrixPropertyConfigurationFactory
    {
        private readonly ITraitDataConfigurator _traitDataConfigurator;
        private readonly IReadOnlyMatrixDependencyRetriever _readOnlyMatrixDependencyRetriever;
        private readonly IMatrixDependencyRetriever _matrixDependencyRetriever;
        private readonly ITriggerConfiguration _triggerConfiguration;

        public MatrixConductorMatrixPropertyConfigurationFactory(ITraitDataConfigurator traitDataConfigurator,
            IReadOnlyMatrixDependencyRetriever readOnlyMatrixDependencyRetriever,
            IMatrixDependencyRetriever matrixDependencyRetriever,
            ITriggerConfiguration triggerConfiguration)
        {
            _traitDataConfigurator = traitDataConfigurator;
            _readOnlyMatrixDependencyRetriever = readOnlyMatrixDependencyRetriever;
            _matrixDependencyRetriever = matrixDependencyRetriever;
            _triggerConfiguration = triggerConfiguration;
        }

        /// <summary>
        /// The writable configuration forwards dependencyKeys to the trait configurator and uses
        /// the standard dependency retriever plus every trigger from the trigger configuration.
        /// Null ad hoc properties become an empty sequence, and a null restrict flag becomes false.
        /// </summary>
        public IMatrixCoordinatorMatrixPropertyConfiguration Create(
            IEnumerable<MetaPropertyKey> expandedPropertyKeys,
            FacilityCode[] facilityCodes,
            IEnumerable<MatrixPropertyDefinitionDependency> adhocProperties = null,
            IEnumerable<MatrixProperty> dependencyKeys = null,
            bool? restrictWithinFacilityCodes = null)
        {
            return new MatrixCoordinatorMatrixPropertyConfiguration(GetMatrixPropDefsFromPropertyKeys(expandedPropertyKeys, dependencyKeys),
                adhocProperties ?? Enumerable.Empty<MatrixPropertyDefinitionDependency>(), _matrixDependencyRetriever, facilityCodes,
                restrictWithinFacilityCodes.GetValueOrDefault(), _triggerConfiguration.GetTriggers().ToArray());
        }

        public IMatrixCoordinatorMatrixPropertyConfiguration CreateReadOnly(
            IEnumerable<MetaPropertyKey> expandedPropertyKeys,
            FacilityCode[] facilityCodes,
            IEnumerable<MatrixPropertyDefinitionDependency> adhocProperties = null,
            bool? restrictWithinFacilityCodes = null)
        {
            // The read-only configuration ignores dependency keys, uses the read-only dependency
            // retriever and gets an empty trigger array.
            var configuration = new MatrixCoordinatorMatrixPropertyConfiguration(GetMatrixPropDefsFromPropertyKeys(expandedPropertyKeys, null),
                adhocProperties ?? Enumerable.Empty<MatrixPropertyDefinitionDependency>(),
                _readOnlyMatrixDependencyRetriever,
                facilityCodes,
                restrictWithinFacilityCodes.GetValueOrDefault(),
                new MatrixTrigger[0]);
            // GetMatrixPropertyDefinitions also includes ad hoc definitions, so an ad hoc property
            // passes as long as its definition carries the same MatrixProperty.
            MatrixProperty[] propDefsValueKeys = configuration.GetMatrixPropertyDefinitions().Select(d => d.MatrixProperty).ToArray();
            // Every Value-trait property, ad hoc ones included, must have a matching definition.
            // The first one without a match raises IxrorioException naming it, and no
            // configuration is returned.
            MatrixProperty missing = configuration.GetMatrixProperties().Where(d => d.Trait == typeof (Value).Name).FirstOrDefault(d => !propDefsValueKeys.Contains(d));
            if (missing != null)
            {
                throw new IxrorioException("Matrix dependency '{0}' not found in Matrix Property query list", missing);
            }
            return configuration;
        }

        /// <summary>
        /// Turns the keys into an array before handing them over. dependencyKeys is passed as is
        /// and may be null.
        /// </summary>
        private IEnumerable<MatrixPropertyDefinition> GetMatrixPropDefsFromPropertyKeys(IEnumerable<MetaPropertyKey> propertyKeys, IEnumerable<MatrixProperty> dependencyKeys)
        {
            return _traitDataConfigurator.BuildMatrixPropertyDefinitionsWithTraits(propertyKeys.ToArray(), dependencyKeys);
        }
    }
}
