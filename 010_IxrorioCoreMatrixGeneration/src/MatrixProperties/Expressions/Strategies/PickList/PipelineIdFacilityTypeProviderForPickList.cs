/*
 * Supplies pick-list builders with a pipeline id, pipeline ids, a facility type or a matrix-scoped
 * value, from one of two sources. The first implementation reads a PipelineContext held in a
 * container scope and falls back to the user's hierarchy selection. The second reads everything
 * from a matrix scope and its rows. A caller gets the same questions answered whether a matrix is
 * present or not.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Meldemex.Core.Container;
using Meldemex.Core.Extensions;
using Ixrorio.Contracts.Domain.HierarchySelection;
using Ixrorio.Core.Matrix;
using Ixrorio.Core.Primitives;
using Ixrorio.Metadata.MetaProperties;
using static Ixrorio.Metadata.Wkmk;

namespace Ixrorio.Core.MatrixGeneration.MatrixProperties.Expressions.Strategies.PickList
{

    /// <summary>
    /// Carries the pipeline id and facility code that the scope-based provider reads; both
    /// properties are set from outside this file.
    /// </summary>
    public class PipelineContext 
    {
        public Guid PipelineId { get; set; }
        public FacilityCode FacilityCode { get; set; }
    }

    public class PipelineIdFacilityTypeProviderForPickList : IPipelineIdFacilityTypeProviderForPickList
    {
        private readonly IFactory<IHierarchySelectionProvider> _hierarchySelectionProviderFactory;
        private readonly IScope _scope;

        public PipelineIdFacilityTypeProviderForPickList(IFactory<IHierarchySelectionProvider> hierarchySelectionProviderFactory, IScope scope)
        {
            _hierarchySelectionProviderFactory = hierarchySelectionProviderFactory;
            _scope = scope;
        }

        public Guid? GetPipelineId()
        {
            // When the scope holds no PipelineContext, matrixContext is left null and the
            // hierarchy selection is used instead.
            _scope.TryGet(out PipelineContext matrixContext);
            
            if (matrixContext.IsNotNull())
                return matrixContext.PipelineId;

            // Only the first selected right-of-way and pipe code is used, so with several
            // selections the others are ignored; with no selection the result is null.
            RightOfWayAndPipeCode[] rightOfWayCodeAndPipeCodes = _hierarchySelectionProviderFactory.Create()
                .GetSelectedRightOfWayAndPipeCode().ToArray();
            if (rightOfWayCodeAndPipeCodes.Any())
                return rightOfWayCodeAndPipeCodes.First().PipelineId;
            return null;
        }

        /// <summary>
        /// Always returns null, because this implementation has no facility type source.
        /// </summary>
        public string GetFacilityFacilityType()
        {
            return null;
        }

        public object GetMatrixScoped(Func<IMatrixScope, object> request)
        {
            // Returns the scoped context's FacilityCode, or null when the scope holds no
            // PipelineContext.
            _scope.TryGet(out PipelineContext matrixContext);

            if (!matrixContext.IsNotNull()) return null;
            return matrixContext.FacilityCode;
        }

        public IEnumerable<Guid> GetPipelineIds()
        {
            // Always empty, because this implementation has no row source to read ids from.
            return Enumerable.Empty<Guid>();
        }
    }

    public class MatrixScopePipelineIdFacilityTypeProviderForPickList : IPipelineIdFacilityTypeProviderForPickList
    {
        private readonly IMatrixScope _matrixScope;

        public MatrixScopePipelineIdFacilityTypeProviderForPickList(IMatrixScope matrixScope)
        {
            _matrixScope = matrixScope;
        }

        public Guid? GetPipelineId()
        {
            // The matrix scope's pipeline id value is unboxed straight to Guid.
            var value = _matrixScope.GetValue(Ixrorio.Metadata.Wkmk.Pipeline.Id.ToMatrixProperty());
            return (Guid)value;
        }

        public object GetMatrixScoped(Func<IMatrixScope, object> request)
        {
            return request.Invoke(_matrixScope);
        }

        public IEnumerable<Guid> GetPipelineIds()
        {
            var rows = _matrixScope.GetRows();
            // Reads the raw pipeline id of every row and unboxes each to Guid; ToArray fixes the
            // list at call time.
            return rows.Select(r=>(Guid)r.GetRaw(Ixrorio.Metadata.Wkmk.Pipeline.Id.ToMatrixProperty())).ToArray();
        }

        public string GetFacilityFacilityType()
        {
            var value = _matrixScope.GetValue(Ixrorio.Metadata.Wkmk.Facility.FacilityType.ToMatrixProperty());
            return (string)value;
        }
    }
}
