/*
 * Builds the pick list of pipeline series for a pipeline's start-series and end-series ids, but
 * only while a new row is being checked in a matrix field. BuildDefinition asks a freshly created
 * builder scope for the series of the selected rights-of-way. CreatePicklistItems turns each
 * series into an item keyed by series id and labelled by trimmed name. Each item also carries
 * serialized filter data, made by GetFilterData, that restricts matches to the series' own
 * pipeline.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Meldemex.Core.Container;
using Meldemex.Core.Extensions;
using Meldemex.Core.Serialization;
using Ixrorio.Contracts.Domain.PipelineSeries.Queries;
using Ixrorio.Contracts.Query.Filters.Primitives;
using Ixrorio.Core.PickLists;
using Ixrorio.Core.Primitives;
using Ixrorio.Metadata.MetaProperties;
using static Ixrorio.Metadata.Wkmk;

namespace Ixrorio.Core.MatrixGeneration.MatrixProperties.Expressions.Strategies.PickList
{
    public class FieldComputerSeriesPicklistBuilderStrategy : IPickListBuilderStrategy
    {
        protected const bool ALLOW_MULTISELECT = false;

        public bool CanBuild(MetaPropertyKey key, PropertyTemplateContext? propertyTemplateContext)
        {
            // A missing context and any context other than MatrixFieldCheckNewRow both reject the
            // key, even when the key is SeriesId or EndSeriesId.
            if (!propertyTemplateContext.HasValue)
                return false;
            if (propertyTemplateContext.Value != PropertyTemplateContext.MatrixFieldCheckNewRow)
                return false;
            return key.IsInList(Facility_Pipeline.SeriesId, Facility_Pipeline.EndSeriesId);
        }

        public PickListDefinition BuildDefinition(MetaPropertyKey key, IFactory<IPicklistBuilderScope> scope)
        {
            // The scope factory creates a new builder scope on each build, so the series list is
            // read again for every definition.
            var matrixPicklistItems = CreatePicklistItems(scope.Create().GetSeriesForSelectedRightOfWays());

            return new PickListDefinition(
                keyType: typeof(string),
                readStyle: PickListItemDisplayStyle.ShowDescription,
                editStyle: PickListItemDisplayStyle.ShowDescription,
                allowMultiSelect: false,
                allowOther: false,
                isBuildOnFocus: true,
                sortOrder: PickListSortOrder.Description,
                items: matrixPicklistItems,
                multiSelectOtherWidth: null,
                isMultiColumn: false,
                canIncludeDefaultItem: false,
                isDynamicPickList: false,
                dynamicPickListParent: null
            );
        }

        private static IEnumerable<PickListItem> CreatePicklistItems(IEnumerable<SeriesDto> seriesSelections)
        {
            // An empty input returns an empty array at once.
            if (!seriesSelections.Any())
            {
                return new PickListItem[0];
            }

            // Null series names are replaced with an empty string, so the Trim below cannot see a
            // null.
            var withoutNull
                = seriesSelections.Select(x => new {x.Id, SeriesName = x.SeriesName ?? "", x.PipelineId}).ToArray();

            if (!withoutNull.Any())
            {
                return new PickListItem[0];
            }

            return
                withoutNull
                    .Select(x => new { x.Id, SeriesName = x.SeriesName.Trim(), x.PipelineId})
                    .Select(formatted => new PickListItem(formatted.Id.ToString(), formatted.SeriesName, null, null, GetFilterData(formatted.PipelineId)))
                    .ToArray();
        }

        /// <summary>
        /// Serializes a filter with one group, joined with And, that holds one criterion: the
        /// pipeline id property equals the given id, written as the GUID's string form. For a
        /// series on pipeline P, the item therefore carries a filter selecting pipeline id equal to
        /// P.
        /// </summary>
        private static string GetFilterData(Guid pipelineId)
        {
            FilterData filterData = new FilterData();
            var serializer = new ObjectSerializer();
            filterData.Groups = new FilterGroupData[]{
                new FilterGroupData()
                {
                    GroupOperator = FilterGroupOperator.And,
                    Criteria = new FilterCriterionData()
                    {
                        FilterProperty = Facility_Pipeline.PipelineId.ToToken(),
                        FilterOperator = FilterOperator.IsEqualTo,
                        ArgumentValue1 = new FilterExpressionData()
                        {
                            LiteralValue = pipelineId.ToString()
                        }
                    }.WrapInEnumerable().ToArray()
                }
            };

            return serializer.Serialize(filterData);
        }

        public bool AllowMultiSelect(MetaPropertyKey key)
        {
            return ALLOW_MULTISELECT;
        }

        public PickListItem GetDefaultValuePicklistItem(MetaPropertyKey key, object inheritedValue)
        {
            return null;
        }
    }
}
