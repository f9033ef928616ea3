/*
 * Gathers the context that pick list builders ask for behind one interface, forwarding each
 * request unchanged to a collaborator. Pipeline, facility-type and matrix-scoped questions go to
 * the pipeline id provider, parent values and right-of-way codes go to their own providers, and
 * series go to a newly created series selection provider. It keeps no state beyond those
 * references, so each answer reflects the collaborator at call time. Builders such as the location
 * format strategy receive it through an IFactory and call Create before asking.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Meldemex.Core.Container;
using Ixrorio.Contracts.Domain.HierarchySelection;
using Ixrorio.Contracts.Domain.PipelineSeries.Queries;
using Ixrorio.Core.Matrix;
using Ixrorio.Core.Primitives;
using Ixrorio.Metadata.Series;

namespace Ixrorio.Core.MatrixGeneration.MatrixProperties.Expressions.Strategies.PickList
{
    public class PicklistBuilderScope : IPicklistBuilderScope
    {
        private readonly IPipelineIdFacilityTypeProviderForPickList
            _pipelineIdFacilityTypeProviderForPickList;

        private readonly IRightOfWayAndPipeCodesProvider _rightOfWayAndPipeCodesProvider;
        private readonly IFactory<ISeriesSelectionProvider> _seriesSelectionProviderFactory;
        private readonly IParentValueProvider _parentValueProvider;

        public PicklistBuilderScope(
         IPipelineIdFacilityTypeProviderForPickList pipelineIdFacilityTypeProviderForPickList,
            IRightOfWayAndPipeCodesProvider rightOfWayAndPipeCodesProvider,
            IFactory<ISeriesSelectionProvider> seriesSelectionProviderFactory,
            IParentValueProvider parentValueProvider
            )
        {
            _pipelineIdFacilityTypeProviderForPickList =
                pipelineIdFacilityTypeProviderForPickList;

            _rightOfWayAndPipeCodesProvider = rightOfWayAndPipeCodesProvider;
            _seriesSelectionProviderFactory = seriesSelectionProviderFactory;
            _parentValueProvider = parentValueProvider;
        }

        public Guid? GetPipelineId()
        {
            return _pipelineIdFacilityTypeProviderForPickList.GetPipelineId();
        }

        public IEnumerable<Guid> GetPipelineIds()
        {
            return _pipelineIdFacilityTypeProviderForPickList.GetPipelineIds();
        }

        public string GetFacilityFacilityType()
        {
            return _pipelineIdFacilityTypeProviderForPickList.GetFacilityFacilityType();
        }

        /// <summary>
        /// The request delegate is passed through as is; when and with what it runs is left to the
        /// provider.
        /// </summary>
        public object GetMatrixScoped(Func<IMatrixScope, object> request)
        {
            return _pipelineIdFacilityTypeProviderForPickList.GetMatrixScoped(request);
        }

        public string GetParentValue(MetaPropertyKey key)
        {
            return _parentValueProvider.GetPickListParentValue(key);
        }

        public IEnumerable<RightOfWayAndPipeCode> GetRightOfWayAndPipeCodes(MetaPropertyKey key)
        {
            return _rightOfWayAndPipeCodesProvider.GetRightOfWayAndPipeCodes(key);
        }

        public IEnumerable<SeriesDto> GetSeriesForSelectedRightOfWays()
        {
            // A new series selection provider is created on every call and its result copied into
            // an array, so each call queries again.
            return _seriesSelectionProviderFactory.Create().GetSeriesForSelectedRightOfWays().ToArray();
        }
    }
}
