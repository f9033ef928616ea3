/*
 * Builds a single-select pick list of series for series id properties on surveys, survey folders
 * and pipeline facilities. BuildDefinition creates one picklist builder scope, asks it for the
 * series on the selected rights of way, and hands the same scope to CreatePicklistItems.
 * CreatePicklistItems narrows the series to the scope's pipeline, chooses a milepost format by the
 * matrix facility type, and formats start and end mileposts. Aboveground facility types read the
 * format from a parent property value, and others read it from the per-user location format cache.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Meldemex.Core.Extensions;
using Ixrorio.Core.MatrixGeneration.MatrixProperties.Expressions;
using Ixrorio.Core.PickLists;
using Ixrorio.Core.Primitives;
using Ixrorio.Core.Security;
using Ixrorio.Contracts.Domain.HierarchySelection;
using Ixrorio.Contracts.Domain.PipelineSeries.Queries;
using Ixrorio.Core.MatrixGeneration.MatrixProperties.Expressions.Strategies.PickList;
using Ixrorio.Metadata;
using Meldemex.Core.Container;
using Ixrorio.Contracts.Query.Mileposts.Results;
using Ixrorio.Metadata.MetaProperties;
using Ixrorio.Metadata.MetaProperties.CodeInstalled.Mileposts;
using Ixrorio.Metadata.MetaFacilities;
using Ixrorio.Metadata.MetaFacilities.Installed;

namespace Ixrorio.Core.MatrixGeneration.MatrixProperties.Expressions.Strategies.PickList
{
	public class SeriesPicklistBuilderStrategy : IPickListBuilderStrategy
	{
		public const string SERIES_ELEMENT = "ITEM";
		protected const bool ALLOW_MULTISELECT = false;
		private readonly IMilepostFormatter _milepostFormatter;
		private readonly IFactory<IRightOfWayAndPipeCodeProvider> _rowCodeAndPipeCodeProviderFactory;
		private readonly IScope _scope;
		private readonly UserProfileModel _userProfile;

		public SeriesPicklistBuilderStrategy(IScope scope, IMilepostFormatter milepostFormatter, UserProfileModel userProfile,
			IFactory<IRightOfWayAndPipeCodeProvider> rowCodeAndPipeCodeProviderFactory)
		{
			_scope = scope;
			_milepostFormatter = milepostFormatter;
			_userProfile = userProfile;
			_rowCodeAndPipeCodeProviderFactory = rowCodeAndPipeCodeProviderFactory;
		}

		public bool AllowMultiSelect(MetaPropertyKey key)
		{
			return ALLOW_MULTISELECT;
		}

		public PickListDefinition BuildDefinition(MetaPropertyKey key, IFactory<IPicklistBuilderScope> scope)
		{
			// Creating the scope once keeps the series query and the later pipeline, facility and
			// parent lookups on the same scope instance.
			var pickListBuilderScope = scope.Create();
			var seriesSelections = pickListBuilderScope.GetSeriesForSelectedRightOfWays();

			var pickListItems = CreatePicklistItems(seriesSelections, pickListBuilderScope);

			return new PickListDefinition(
				typeof (string),
				PickListItemDisplayStyle.ShowDescription,
				PickListItemDisplayStyle.ShowDescription,
				false,
				false,
				true,
				PickListSortOrder.Description,
				pickListItems,
				null,
				true,
				false,
				false,
				null);
		}

		public bool CanBuild(MetaPropertyKey key, PropertyTemplateContext? propertyTemplateContext)
		{
			// Only the set tracker filter parameter context is refused, and a null context falls
			// through to the key list.
			if (propertyTemplateContext != null && propertyTemplateContext == PropertyTemplateContext.SetTrackerFilterParameterProperty)
				return false;

			return key.IsInList(Ixrorio.Metadata.Wkmk.StationarySurvey.SeriesId,
					Ixrorio.Metadata.Wkmk.Facility_Pipeline.SeriesId,
					Ixrorio.Metadata.Wkmk.Facility_Pipeline.EndSeriesId,
					Ixrorio.Metadata.Wkmk.CISurveyFolder.SeriesId,
					Ixrorio.Metadata.Wkmk.ACCISurveyFolder.SeriesId,
					Ixrorio.Metadata.Wkmk.DCVGSurveyFolder.SeriesId,
					Ixrorio.Metadata.Wkmk.ACCASurveyFolder.SeriesId,
					Ixrorio.Metadata.Wkmk.ACVGSurveyFolder.SeriesId,
					Ixrorio.Metadata.Wkmk.SoilResistivitySurveyFolder.SeriesId,
					Ixrorio.Metadata.Wkmk.PearsonSurveyFolder.SeriesId,
					Ixrorio.Metadata.Wkmk.InLineSurveyFolder.SeriesId);
		}

		public PickListItem GetDefaultValuePicklistItem(MetaPropertyKey key, object inheritedValue)
		{
			return null;
		}

		private IEnumerable<PickListItem> CreatePicklistItems(IEnumerable<SeriesDto> seriesSelections, IPicklistBuilderScope pickListBuilderScope)
		{
			if (seriesSelections.Any())
			{
				// With no pipeline in scope the id becomes Guid.Empty, so only series whose
				// PipelineId equals Guid.Empty survive the filter below.
				var pipelineId = pickListBuilderScope.GetPipelineId() ?? Guid.Empty;

				// Without a facility code token in the matrix scope no format can be chosen, and
				// the method returns an empty list.
				var facilityTypeToken = pickListBuilderScope.GetMatrixScoped(x => x.Get<FacilityCode>().Token);
				if (facilityTypeToken != null)
				{
					var facilityType = facilityTypeToken.ToString();
					var isAbovegroundType = _scope.Get<IMetaFacilityProvider>().GetFacilityAttribute<FacilityTypeMode?>(new FacilityCode(facilityType), x => x.Mode) ==
					                        FacilityTypeMode.Aboveground;
					var format = "";
					if (isAbovegroundType)
					{
						// Single requires exactly one projection-level parent for this facility
						// type and throws otherwise. The format is that parent's value for the
						// CISurveyFolder LocationFormat property name, read through the builder
						// scope.
						var parentKey = new MetaPropertyKey(_scope.Get<IMetaPropertyProviderModel>().GetAllParents().Single(x => x.FacilityType == facilityType && x.DataLevel.GetValueOrDefault() == DataLevel.Projection).MetaParentKey, Ixrorio.Metadata.Wkmk.CISurveyFolder.LocationFormat.PropertyName);
						format = pickListBuilderScope.GetParentValue(parentKey);
					}
					else
					{
						// The cache is queried with the facility type and pipeline.
						// SingleOrDefault throws on more than one entry for this pipeline, and the
						// format falls back to "SM" when none exists.
						var pipelineLocationIdentifierFormatData = _scope.Get<IFacilityTypeLocationIdentifierFormatCache>()
							.GetFrom(facilityType, pipelineId, _userProfile.Id)
							.SingleOrDefault(x => x.ComponentId == pipelineId);

						format = pipelineLocationIdentifierFormatData == null ? "SM" : pipelineLocationIdentifierFormatData.LocationIdentifierFormat;
					}

					var seriesData = seriesSelections
					.Where(x => x.PipelineId == pipelineId)
					.Select(x => new
					{
						Key = x.Id,
						Name = x.SeriesName ?? "",
						RowCode = _rowCodeAndPipeCodeProviderFactory.Create().GetRightOfWayAndPipeCodeFor(x.PipelineId).DisplayName,
						Start = _milepostFormatter.FromPointAndAlpha(x.StartPoint, x.StartPointAlpha, format, false).Milepost,
						End = _milepostFormatter.FromPointAndAlpha(x.EndPoint, x.EndPointAlpha, format, false).Milepost,
						Description = x.Description
					}).ToArray();

					// When the pipeline filter leaves nothing, the method returns early with an
					// empty array.
					if (seriesData.Length == 0)
						return new PickListItem[0];

					if (seriesData.Any())
					{
						var pickListItems = seriesData.Select(x => new
						{
							Key = x.Key,
							Name = x.Name.Trim(),
							RowCode = x.RowCode.Trim(),
							Start = x.Start.Trim(),
							End = x.End.Trim(),
							Description = x.Description
						});
						var passpickListItems = new List<PickListItem>();
						foreach (var pickListItem in pickListItems)
						{
							string[] additionalData = { pickListItem.RowCode, pickListItem.Name, pickListItem.Start, pickListItem.End, pickListItem.Description };
							// Unlike PreviousSeriesPicklistBuilderStrategy, the shown text is the
							// trimmed series name alone, and the row code appears only in extra
							// data at index 0.
							var item = new PickListItem(pickListItem.Key.ToString(), pickListItem.Name, null, additionalData);
							passpickListItems.Add(item);
						}
						return passpickListItems.ToArray();
					}
				}
			}
			return new PickListItem[0];
		}
	}
}
