/*
 * Builds the settings objects the code-installed summation classes use: sort lists, filter data
 * and SummaryLayoutSummation instances. CreateSummation turns each MetaPropertyKey argument into a
 * token with ToToken and copies the other arguments unchanged. Both sort methods return a new
 * SortThemeContent on every call, so no two summations share a sort instance.
 */
#nullable enable

#pragma warning disable 612

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.LayoutThemes.SummaryLayoutTheme
{
	using System;
	using Core.Primitives;
	using Contracts.Specification.OutputSpecification.Primitives;
	using Contracts.Specification.OutputSpecification.Primitives.Summary;
	using Contracts;
	using MetaProperties;
	using Contracts.Query.Filters.Primitives;
	using Meldemex.Core.Extensions;
	using Contracts.Domain.Themes;
	using System.Linq;

	internal static class CodeInstalledSummHelper
	{
		public static SortThemeContent GetROWCodeMilepostPipeSummationSort()
		{
			// The three ascending items are right-of-way code, pipeline milepost and pipeline
			// code.
			return new SortThemeContent
			{
				SortContent = new[]
				{
					CreateSortItem(1, Wkmk.RightOfWay.RightOfWayCode, OrderBy.Ascending),
					CreateSortItem(2, Wkmk.Facility_Pipeline.Facility_PipelineMilepost, OrderBy.Ascending),
					CreateSortItem(3, Wkmk.Pipeline.PipelineCode, OrderBy.Ascending),
				},
			};
		}

		public static SortThemeContent GetROWCodeMilepostInspectionDateSummationSort()
		{
			// Reuses the three location items and appends the inspection date and time after them.
			// LINQ Append leaves the base array unchanged, and ToArray copies the result into a
			// new array.
			var sort = GetROWCodeMilepostPipeSummationSort();

			return new SortThemeContent
			{
				SortContent = sort.SortContent
					.Append(CreateSortItem(3, Wkmk.FacilityInspection.FacilityInspectionDateTime, OrderBy.Ascending))
					.ToArray()
			};
		}

		public static SummaryLayoutSummation CreateSummation(
			Guid id,
			string caption,
			SummationOperation operation,
			MetaPropertyKey? basicOperationKey = null,
			Guid? otherSummId1 = default,
			Guid? otherSummId2 = default,
			MetaPropertyKey? sumWithinTotalFacsKey = null,
			bool useOnlyLatestRecord = false,
			LatestDetailMode latestDetailMode = LatestDetailMode.BeforeSummationFilters,
			FilterData? filters = null,
			MetaPropertyKey? filterRequiredOnKey = null,
			MetaPropertyKey[]? drilldownFields = null,
			SortThemeContent? drilldownSort = null,
			bool useSpecificDecimalPlaces = false,
			int specificDecimalPlaces = 0)
		{
			// Optional keys are converted only when present, so a null key stays null through ?. A
			// null drilldown array stays null, while an empty one becomes an empty token array.
			return new SummaryLayoutSummation
			{
				Id = id,
				Caption = caption,
				Operation = operation,
				BasicOperationPropertyKey = basicOperationKey?.ToToken(),
				ComparisonSummationId1 = otherSummId1,
				ComparisonSummationId2 = otherSummId2,
				SumWithinTotalFacilitiesPropertyKey = sumWithinTotalFacsKey?.ToToken(),
				UseOnlyTheLatestDetailRecordForEachFacility = useOnlyLatestRecord,
				LatestDetailMode = latestDetailMode,
				Filters = filters,
				FilterRequiredOnPropertyKey = filterRequiredOnKey?.ToToken(),
				AdditionalDrilldownFields = drilldownFields?.Select(x => x.ToToken()).ToArray(),
				DrilldownSort = drilldownSort,
				UseSpecificDecimalPlaces = useSpecificDecimalPlaces,
				SpecificDecimalPlaces = specificDecimalPlaces
			};
		}

		/// <summary>
		/// Because of params, callers can pass one group or several; calling it with none gives an
		/// empty Groups array.
		/// </summary>
		public static FilterData CreateFilterData(params FilterGroupData[] groups)
			=> new FilterData
			{
				Groups = groups,
			};

		public static FilterGroupData CreateFilterGroup(FilterGroupOperator groupOperator, FilterCriterionData[] criteria)
			=> new FilterGroupData
			{
				Criteria = criteria,
				GroupOperator = groupOperator,
			};

		/// <summary>
		/// When filterLiteralValue is null, ArgumentValue1 is null and filterKeyValue is ignored,
		/// which is how the compliance criteria end up with no argument. With a literal, a
		/// FilterExpressionData carries both values and a null Property; the survey summations, for
		/// example, pass "Test Point" with "TP".
		/// </summary>
		public static FilterCriterionData CreateFilter(MetaPropertyKey mpk, 
			FilterOperator filterOperator,
			string? filterLiteralValue = null,
			string? filterKeyValue = null)
			=> new FilterCriterionData
			{
				FilterProperty = mpk.ToToken(),
				FilterOperator = filterOperator,
				ArgumentValue1 = filterLiteralValue is null ? null! :
					new FilterExpressionData { KeyValue = filterKeyValue!, LiteralValue = filterLiteralValue, Property = null! },
			};

		/// <summary>
		/// FieldName joins the key's parent name and its property name with a dot, and Order stores
		/// the OrderBy value cast to int.
		/// </summary>
		private static SortThemeContent.Content CreateSortItem(int index, MetaPropertyKey mpk, OrderBy orderBy = OrderBy.Ascending)
		{
			return new SortThemeContent.Content
			{
				FieldName = "{0}.{1}".FormatWith(mpk.ParentKey.ParentName, mpk.PropertyName),
				Index = index,
				Order = (int)orderBy,
			};
		}
	}
}
