/*
 * Builds a single-select pick list of pipeline series for the Series.SeriesId property.
 * BuildDefinition gets every series from a newly created related cache. CreatePicklistItems then
 * keeps only the series on pipelines that the builder scope reports. It formats each series' start
 * and end mileposts with that pipeline's location identifier format, which it looks up per series
 * in a format cache taken from the injected scope. Row code, name, mileposts and description go
 * into each item's extra data.
 */
using System;
using System.Linq;
using Meldemex.Core.Container;
using Meldemex.Core.Extensions;
using Ixrorio.Core.MatrixGeneration.MatrixProperties.Expressions;
using Ixrorio.Core.PickLists;
using Ixrorio.Core.Primitives;
using Ixrorio.Core.Security;
using Ixrorio.Contracts.Domain.HierarchySelection;
using Ixrorio.Core.MatrixGeneration.MatrixProperties.Expressions.Strategies.PickList;
using Ixrorio.Contracts.Query.Mileposts.Results;
using Ixrorio.Metadata.MetaProperties;
using Ixrorio.Metadata.MetaProperties.CodeInstalled.Mileposts;

namespace Ixrorio.Core.MatrixGeneration.MatrixProperties.Expressions.Strategies.PickList
{
	public class PreviousSeriesPicklistBuilderStrategy : IPickListBuilderStrategy
	{
		private readonly IScope _scope;
		private readonly IMilepostFormatter _milepostFormatter;
		private readonly UserProfileModel _userProfile;
		private readonly IRightOfWayAndPipeCodeProvider _rowCodeAndPipeCodeProvider;
		private readonly IFactory<IComponentSeriesRelatedCache> _seriesRelatedCacheFactory;
		protected const bool ALLOW_MULTISELECT = false;
		public const string SERIES_ELEMENT = "ITEM";

		public PreviousSeriesPicklistBuilderStrategy(IScope scope, IMilepostFormatter milepostFormatter, UserProfileModel userProfile,
			IRightOfWayAndPipeCodeProvider rowCodeAndPipeCodeProvider, IFactory<IComponentSeriesRelatedCache> seriesRelatedCacheFactory)
		{
			_scope = scope;
			_milepostFormatter = milepostFormatter;
			_userProfile = userProfile;
			_rowCodeAndPipeCodeProvider = rowCodeAndPipeCodeProvider;
			_seriesRelatedCacheFactory = seriesRelatedCacheFactory;
		}

		public bool CanBuild(MetaPropertyKey key, PropertyTemplateContext? propertyTemplateContext)
		{
			// IsInList is given one key here, so only Series.SeriesId qualifies, and the template
			// context is not consulted.
			return key.IsInList(Ixrorio.Metadata.Wkmk.Series.SeriesId);
		}

		public PickListDefinition BuildDefinition(MetaPropertyKey key, IFactory<IPicklistBuilderScope> scope)
		{
			// A new cache instance is created from the factory on every call, and the strategy
			// keeps none between calls.
			var seriesSelections = _seriesRelatedCacheFactory.Create().GetSeries();

			var pickListItems = CreatePicklistItems(seriesSelections, scope);

			return new PickListDefinition(
				typeof(string),
				PickListItemDisplayStyle.ShowDescription,
				PickListItemDisplayStyle.ShowDescription,
				false,
				false,
				true,
				PickListSortOrder.Description,
				pickListItems,
				null,
				true,
				true,
				false,
				null);
		}

	    private System.Collections.Generic.IEnumerable<PickListItem> CreatePicklistItems(System.Collections.Generic.IEnumerable<SeriesData> seriesSelections, IFactory<IPicklistBuilderScope> pickListBuilderScope)
	    {
	        // The builder scope factory is invoked again here, and its pipeline ids decide which
	        // series survive. An empty id set yields an empty pick list.
	        var pipelineIds = pickListBuilderScope.Create().GetPipelineIds();
            var locationIdentifierFormatCache = _scope.Get<IFacilityTypeLocationIdentifierFormatCache>();
	        var allSelectedSeries = seriesSelections.Where(s => pipelineIds.Contains(s.PipelineId))
	            .Select(x =>
	            {
	                var seriesName = x.SeriesName ?? string.Empty;

	                // The format cache is queried with no facility type, for this series' pipeline
	                // and user. SingleOrDefault throws if more than one returned entry has this
	                // pipeline as ComponentId, and no entry falls back to the "SM" format.
	                var pipelineLocationIdentifierFormatData = locationIdentifierFormatCache
	                    .GetFrom(null, x.PipelineId, _userProfile.Id)
	                    .SingleOrDefault(l => l.ComponentId == x.PipelineId);

	                var locationIdentifierFormat = pipelineLocationIdentifierFormatData == null ? "SM" : pipelineLocationIdentifierFormatData.LocationIdentifierFormat;

	                return new
	                {
	                    Key = x.Id,
	                    Name = seriesName,
	                    DisplayName = "{0} - {1}".FormatWith(_rowCodeAndPipeCodeProvider.GetRightOfWayAndPipeCodeFor(x.PipelineId).DisplayName, seriesName),
	                    RowCode = _rowCodeAndPipeCodeProvider.GetRightOfWayAndPipeCodeFor(x.PipelineId).DisplayName,
	                    Start = _milepostFormatter.FromPointAndAlpha(x.StartPoint, x.StartPointAlpha, locationIdentifierFormat, false).Milepost,
	                    End = _milepostFormatter.FromPointAndAlpha(x.EndPoint, x.EndPointAlpha, locationIdentifierFormat, false).Milepost,
	                    Description = x.Description
	                };
	            }).ToArray();

            // ToArray runs the projection once, so this emptiness test and the later loop see the
            // same set.
            if (allSelectedSeries.Length == 0)
                return new PickListItem[0];

	        // Every text field except Description is trimmed of outer spaces only, and the
	        // separator inside DisplayName keeps its spacing.
	        var pickListItems =
	            allSelectedSeries.Select(x => new
	            {
	                Key = x.Key,
	                Name = x.Name.Trim(),
	                DisplayName = x.DisplayName.Trim(),
	                RowCode = x.RowCode.Trim(),
	                Start = x.Start.Trim(),
	                End = x.End.Trim(),
	                Description = x.Description
	            });

	        var passPickListItems = new System.Collections.Generic.List<PickListItem>();

	        foreach (var pickListItem in pickListItems)
	        {
                // Extra data keeps this fixed order, the same as in SeriesPicklistBuilderStrategy:
                // row code, name, start, end, description.
                string[] additionalData = { pickListItem.RowCode, pickListItem.Name, pickListItem.Start, pickListItem.End, pickListItem.Description };
	            // The item value is the series Id as a string, and the shown text is the combined
	            // DisplayName rather than the bare name.
	            var item = new PickListItem(pickListItem.Key.ToString(), pickListItem.DisplayName, null, additionalData);
                passPickListItems.Add(item);
	        }
	        return passPickListItems.ToArray();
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
