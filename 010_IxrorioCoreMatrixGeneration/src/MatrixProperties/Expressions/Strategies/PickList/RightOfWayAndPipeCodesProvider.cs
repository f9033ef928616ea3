/*
 * Returns the rights-of-way and pipe codes a pick list should offer. The plain provider returns
 * the user's current hierarchy selection and ignores the property key. The matrix-scope provider
 * starts from the same selection and then reads the given property's value from the current row as
 * a pipeline id. If no selected entry has that pipeline, it appends that pipeline's right-of-way
 * and pipe code, so a row's existing choice stays available.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Meldemex.Core.Container;
using Meldemex.Core.Extensions;
using Ixrorio.Contracts.Domain.HierarchySelection;
using Ixrorio.Core.Matrix;
using Ixrorio.Core.MatrixGeneration.MatrixProperties.Configuration;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Core.MatrixGeneration.MatrixProperties.Expressions.Strategies.PickList
{
    public class RightOfWayAndPipeCodesProvider : IRightOfWayAndPipeCodesProvider
    {
        private readonly IFactory<IHierarchySelectionProvider> _hierarchySelectionProviderFactory;

        public RightOfWayAndPipeCodesProvider(IFactory<IHierarchySelectionProvider> hierarchySelectionProviderFactory)
        {
            _hierarchySelectionProviderFactory = hierarchySelectionProviderFactory;
        }

        public IEnumerable<RightOfWayAndPipeCode> GetRightOfWayAndPipeCodes(MetaPropertyKey key)
        {
            // The key is not used; every property gets the same selection.
            return _hierarchySelectionProviderFactory.Create().GetSelectedRightOfWayAndPipeCode();
        }
    }

    public class MatrixScopeRightOfWayAndPipeCodesProvider : IRightOfWayAndPipeCodesProvider
    {
        private readonly IMatrixScope _matrixScope;
        private readonly IFactory<IHierarchySelectionProvider> _hierarchySelectionProviderFactory;
        private readonly IRightOfWayAndPipeCodeProvider _rightOfWayAndPipeCodeProvider;

        public MatrixScopeRightOfWayAndPipeCodesProvider(
            IMatrixScope matrixScope,
            IFactory<IHierarchySelectionProvider> hierarchySelectionProviderFactory,
            IRightOfWayAndPipeCodeProvider rightOfWayAndPipeCodeProvider)
        {
            _matrixScope = matrixScope;
            _hierarchySelectionProviderFactory = hierarchySelectionProviderFactory;
            _rightOfWayAndPipeCodeProvider = rightOfWayAndPipeCodeProvider;
        }

        public IEnumerable<RightOfWayAndPipeCode> GetRightOfWayAndPipeCodes(MetaPropertyKey key)
        {
            var rightOfWayAndPipeCodes = _hierarchySelectionProviderFactory.Create().GetSelectedRightOfWayAndPipeCode().ToArray();
            // A null row value returns the selection unchanged, so nothing else needs resolving.
            var topLevelInjection = _matrixScope.GetRowValue(key);

            if(topLevelInjection == null)
                return rightOfWayAndPipeCodes;

            // Accepts either a boxed Guid or any value whose string form parses as one.
            var selectedInjectionPipelineId = topLevelInjection is Guid ? (Guid)topLevelInjection : Guid.Parse(topLevelInjection.ToString());

            // An entry is added only when no selected entry has the row's pipeline. With
            // selections on pipelines A and B and row value C, the result is A, B, C; with row
            // value A it stays A, B.
            if (rightOfWayAndPipeCodes.All(x => x.PipelineId != selectedInjectionPipelineId))
            {
                var rightOfWayAndPipeCode =
                    _rightOfWayAndPipeCodeProvider.GetRightOfWayAndPipeCodeFor(selectedInjectionPipelineId);
                // Union also drops duplicates by equality, and the array is kept in place of the
                // original selection.
                rightOfWayAndPipeCodes = rightOfWayAndPipeCodes.Union(new[] { rightOfWayAndPipeCode }).ToArray();
            }

            return rightOfWayAndPipeCodes;
        }
    }
}
