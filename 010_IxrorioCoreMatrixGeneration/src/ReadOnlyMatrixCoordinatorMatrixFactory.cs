/*
 * Builds a read-only matrix for a set of facility codes and a property configuration. Each Create
 * call makes fresh injection point and scheduling facility type providers, wraps both in caching
 * decorators that share one new MatrixCache, and registers those wrappers in a child container of
 * the injected one. An expression scope built over that child container, the facility codes and
 * the cachable types, together with a value converter for the configuration and the row state
 * factory, is then handed to the new Matrix.
 */
using System.Collections.Generic;

using Meldemex.Core.Container;

using Ixrorio.Contracts.Domain.InjectionPoint;
using Ixrorio.Core.Matrix;
using Ixrorio.Core.Matrix.Coordinators;
using Ixrorio.Core.MatrixGeneration.InjectionPoint;
using Ixrorio.Core.MatrixGeneration.MatrixProperties.Expressions.Strategies.PickList;
using Ixrorio.Core.Primitives;
using Ixrorio.Core.Scope;

namespace Ixrorio.Core.MatrixGeneration
{
    public class ReadOnlyMatrixCoordinatorMatrixFactory : IReadOnlyMatrixCoordinatorMatrixFactory
    {
        private readonly IContainer _container;
        private readonly INewObjectFactory<InjectionPointFacilityDataProvider> _injectionPointFacilityDataProviderFactory;
        private readonly INewObjectFactory<SchedulingFacilityTypeDefaultIdPicklistItemsProvider> _schedulingFacilityTypeDefaultIdPicklistItemsProviderFactory;
        private readonly IMatrixRowStateValueFactory rowStateValueFactory;

        public ReadOnlyMatrixCoordinatorMatrixFactory(IContainer container,
            INewObjectFactory<InjectionPointFacilityDataProvider> injectionPointFacilityDataProviderFactory,
            INewObjectFactory<SchedulingFacilityTypeDefaultIdPicklistItemsProvider> schedulingFacilityTypeDefaultIdPicklistItemsProviderFactory,
            IMatrixRowStateValueFactory rowStateValueFactory)
        {
            _container = container;
            _injectionPointFacilityDataProviderFactory = injectionPointFacilityDataProviderFactory;
            _schedulingFacilityTypeDefaultIdPicklistItemsProviderFactory = schedulingFacilityTypeDefaultIdPicklistItemsProviderFactory;
            this.rowStateValueFactory = rowStateValueFactory;
        }

        public IMatrix Create(IEnumerable<FacilityCode> facilityCodes, IMatrixPropertyConfiguration configuration)
        {
            // New provider instances per call, so nothing they hold is shared between matrices
            // from different Create calls.
            var injectionPointFacilityDataProvider = _injectionPointFacilityDataProviderFactory.Create();
            var schedulingFactypeDefIdProvider = _schedulingFacilityTypeDefaultIdPicklistItemsProviderFactory.Create();

            // One cache instance is passed to both cached providers below and lives as long as
            // this matrix's objects refer to it.
            var matrixCache = new MatrixCache();

            // The two interface registrations are set on the child container, not on the injected
            // one, so they apply to lookups made through the child.
            var container = _container.CreateChildContainer(x =>
                x.Set<IInjectionPointFacilityDataProvider>(new CachedInjectionPointFacilityDataProvider(
                    injectionPointFacilityDataProvider,
                    matrixCache))
                 .Set<ISchedulingFacilityTypeDefaultIdPicklistItemsProvider>(
                     new CachedSchedulingFacilityTypeDefaultIdPicklistItemsProvider(
                         schedulingFactypeDefIdProvider,
                         matrixCache)));

            var cachableTypes = MatrixCachableTypes.GetTypes();

            // The scope receives the child container, so services it resolves for these facility
            // codes see the cached providers registered above.
            var expressionScope = new CachingExpressionScope(container,
                facilityCodes,
                cachableTypes);

            var valueConverter = new MatrixValueConverter(configuration);

            // The converter and the matrix get the same configuration instance.
            var matrix = new Matrix.Matrix(configuration,
                valueConverter,
                rowStateValueFactory,
                expressionScope);
            
            return matrix;
        }
    }
}
