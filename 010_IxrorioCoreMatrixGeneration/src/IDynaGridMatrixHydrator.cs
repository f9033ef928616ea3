/*
 * Contract for filling matrices from a specification and a property configuration, using a
 * coordinator matrix factory to create them. Each operation comes in two forms, one taking a
 * matrix grid cache and one taking filter data instead. A hydration that is already under way can
 * be asked to stop.
 */
using Ixrorio.Contracts.Domain.Matrix;
using Ixrorio.Contracts.Query.Filters.Primitives;
using Ixrorio.Core.Matrix;
using Ixrorio.Core.Matrix.Coordinators;

namespace Ixrorio.Core.MatrixGeneration
{
    public interface IDynaGridMatrixHydrator
    {
        /// <summary>
        /// Grid-cache form; returns a single matrix.
        /// </summary>
        IMatrix Hydrate(ICoordinatorMatrixFactory coordinatorMatrixFactory,
                        IMatrixGridCache matrixGridCache,
                        IMatrixPropertyConfiguration propertyConfiguration,
                        IMatrixSpecificationWrapper matrixSpecification);

        /// <summary>
        /// Filter-data form of the same operation; no grid cache is passed.
        /// </summary>
        IMatrix Hydrate(ICoordinatorMatrixFactory coordinatorMatrixFactory,
                        IMatrixPropertyConfiguration propertyConfiguration,
                        IMatrixSpecificationWrapper matrixSpecification,
                        FilterData filterData);

        /// <summary>
        /// Like Hydrate, but its result is a HydrateMatricesResults rather than a single IMatrix.
        /// </summary>
        HydrateMatricesResults HydrateMatrices(ICoordinatorMatrixFactory coordinatorMatrixFactory,
                                               IMatrixGridCache matrixGridCache,
                                               IMatrixPropertyConfiguration propertyConfiguration,
                                               IMatrixSpecificationWrapper matrixSpecification);

        HydrateMatricesResults HydrateMatrices(ICoordinatorMatrixFactory coordinatorMatrixFactory,
                                               IMatrixPropertyConfiguration propertyConfiguration,
                                               IMatrixSpecificationWrapper matrixSpecification,
                                               FilterData filterData);

        /// <summary>
        /// Only requests cancellation and returns nothing, so the caller can't learn from it
        /// whether a hydration actually stopped.
        /// </summary>
        void RequestCancelHydration();
    }
}
