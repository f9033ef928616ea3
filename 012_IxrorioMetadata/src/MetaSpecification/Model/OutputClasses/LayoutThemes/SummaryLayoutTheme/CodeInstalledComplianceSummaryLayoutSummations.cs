/*
 * Defines the compliance summary layout's summations as static fields, each built once by
 * CodeInstalledSummHelper.CreateSummation when the class is first used. The count and sum
 * summations filter facility records and carry drilldown fields and a location sort. The three
 * percentage summations hold no filters of their own and refer to other summations through their
 * Id values. C# runs static field initializers in textual order, so each percentage field must
 * stay below both summations it references. If it were moved above them, it would read Id from a
 * null field and the class would fail to initialize.
 */
#nullable enable

#pragma warning disable 612

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.LayoutThemes.SummaryLayoutTheme
{
	using System;
	using Core.Primitives;
	using Contracts.Specification.OutputSpecification.Primitives;
	using Contracts.Specification.OutputSpecification.Primitives.Summary;
	using Contracts.Query.Filters.Primitives;
	using Contracts;
	using Contracts.Domain.Themes;

    internal static class CodeInstalledComplianceSummaryLayoutSummations
    {
		/// <summary>
		/// Counts records that pass one criterion on FacilityROWCurrentlyActive. No literal is
		/// passed, so CreateFilter leaves the criterion's ArgumentValue1 null. Drilldown rows show
		/// the pipeline milepost, ordered by right-of-way code, milepost and pipeline code. Its Id
		/// is the second operand of PercentSurveyed.
		/// </summary>
		public static readonly SummaryLayoutSummation
			ActiveTestPoints = CodeInstalledSummHelper.CreateSummation(
				Guid.Parse("68C88F55-82C3-4994-B0DD-8F15B6A0BAB8"),
				"Active TPs",
				SummationOperation.Count, 
				basicOperationKey: null,
				otherSummId1: default,
				otherSummId2: default,
				sumWithinTotalFacsKey: null,
				useOnlyLatestRecord: false,
				latestDetailMode: LatestDetailMode.BeforeSummationFilters,
				filters: CodeInstalledSummHelper.CreateFilterData(CodeInstalledSummHelper.CreateFilterGroup(
						    FilterGroupOperator.And,
						    new[]
						    {
							    CodeInstalledSummHelper.CreateFilter(
								    Wkmk.Facility.FacilityROWCurrentlyActive,
								    FilterOperator.IsEqualTo),
						    })),
				filterRequiredOnKey: null,
				drilldownFields: new MetaPropertyKey[]
				{
					Wkmk.Facility_Pipeline.Facility_PipelineMilepost,
				},
				drilldownSort: CodeInstalledSummHelper.GetROWCodeMilepostPipeSummationSort(),
				useSpecificDecimalPlaces: false,
				specificDecimalPlaces: 0);

		/// <summary>
		/// Has the same shape as ActiveTestPoints, with a second criterion on Surveyed in the same
		/// And group, so a record must pass both. Its drilldown sort adds the inspection date and
		/// time after the three location items. Its Id is the first operand of PercentSurveyed.
		/// </summary>
		public static readonly SummaryLayoutSummation
			TestPointsSurveyed = CodeInstalledSummHelper.CreateSummation(
				Guid.Parse("15F13723-3A32-48E5-B29F-FC8EAD621FBB"),
				"TPs Surveyed",
				SummationOperation.Count, 
				basicOperationKey: null,
				otherSummId1: default,
				otherSummId2: default,
				sumWithinTotalFacsKey: null,
				useOnlyLatestRecord: false,
				latestDetailMode: LatestDetailMode.BeforeSummationFilters,
				filters: CodeInstalledSummHelper.CreateFilterData(CodeInstalledSummHelper.CreateFilterGroup(
						    FilterGroupOperator.And,
						    new[]
						    {
							    CodeInstalledSummHelper.CreateFilter(
								    Wkmk.Facility.FacilityROWCurrentlyActive,
								    FilterOperator.IsEqualTo),
							    CodeInstalledSummHelper.CreateFilter(
								    Wkmk.FacilityInspection.Surveyed,
								    FilterOperator.IsEqualTo),
						    })),
				filterRequiredOnKey: null,
				drilldownFields: new MetaPropertyKey[]
				{
					Wkmk.Facility_Pipeline.Facility_PipelineMilepost,
				},
				drilldownSort: CodeInstalledSummHelper.GetROWCodeMilepostInspectionDateSummationSort(),
				useSpecificDecimalPlaces: false,
				specificDecimalPlaces: 0);

		/// <summary>
		/// Omits filters, keys and drilldown arguments, so CreateSummation stores null for each of
		/// them. The value comes from the two summations named by otherSummId1 and otherSummId2,
		/// and their order is part of the definition: surveyed first, active second. This is the
		/// only summation in this class that sets useSpecificDecimalPlaces, here with one decimal
		/// place.
		/// </summary>
		public static readonly SummaryLayoutSummation PercentSurveyed = CodeInstalledSummHelper.CreateSummation(
				Guid.Parse("2EC2D9D3-F608-4A9D-BBF0-6F89E8151D8E"),
				"Percent Surveyed",
				SummationOperation.ComparisonPercentage,
				otherSummId1: TestPointsSurveyed.Id,
				otherSummId2: ActiveTestPoints.Id,
				useOnlyLatestRecord: false,
				latestDetailMode: LatestDetailMode.BeforeSummationFilters,
				useSpecificDecimalPlaces: true,
				specificDecimalPlaces: 1);

		/// <summary>
		/// Uses SummationOperation.CountCharacters and sets useOnlyLatestRecord, which
		/// CreateSummation stores as UseOnlyTheLatestDetailRecordForEachFacility, together with
		/// LatestDetailMode.BeforeSummationFilters. Its second criterion is DoesNotEqual on
		/// StructureReadingsMeetCriteria, the inverse of the matching criterion in
		/// TestPointsAboveCriteria.
		/// </summary>
		public static SummaryLayoutSummation 
			TestPointsBelowCriteria = CodeInstalledSummHelper.CreateSummation(
				Guid.Parse("BEF5B78A-49B4-4C86-8162-3A8E95BD41D5"),
				"TPs Below Criteria",
				SummationOperation.CountCharacters,
				basicOperationKey: null,
				otherSummId1: default,
				otherSummId2: default,
				sumWithinTotalFacsKey: null,
				useOnlyLatestRecord: true,
				latestDetailMode: LatestDetailMode.BeforeSummationFilters,
				filters: CodeInstalledSummHelper.CreateFilterData(CodeInstalledSummHelper.CreateFilterGroup(
						    FilterGroupOperator.And,
						    new[]
						    {
							    CodeInstalledSummHelper.CreateFilter(
								    Wkmk.Facility.FacilityROWCurrentlyActive,
								    FilterOperator.IsEqualTo),
							    CodeInstalledSummHelper.CreateFilter(
								    Wkmk.TestPointInspection.StructureReadingsMeetCriteria,
								    FilterOperator.DoesNotEqual),
						    })),
				filterRequiredOnKey: null,
				drilldownFields: new MetaPropertyKey[]
				{
					Wkmk.Facility_Pipeline.Facility_PipelineMilepost,
				},
				drilldownSort: CodeInstalledSummHelper.GetROWCodeMilepostInspectionDateSummationSort(),
				useSpecificDecimalPlaces: false,
				specificDecimalPlaces: 0);

		/// <summary>
		/// Mirrors TestPointsBelowCriteria but uses IsEqualTo on StructureReadingsMeetCriteria, so
		/// the two filters should stay opposite if either one changes. Its Id is the first operand
		/// of PercentAboveCriteriaTestPoints.
		/// </summary>
		public static SummaryLayoutSummation 
			TestPointsAboveCriteria = CodeInstalledSummHelper.CreateSummation(
				Guid.Parse("FC76F47C-7198-4575-A9C6-F61126368509"),
				"TPs Above Criteria",
				SummationOperation.CountCharacters,
				basicOperationKey: null,
				otherSummId1: default,
				otherSummId2: default,
				sumWithinTotalFacsKey: null,
				useOnlyLatestRecord: true,
				latestDetailMode: LatestDetailMode.BeforeSummationFilters,
				filters: CodeInstalledSummHelper.CreateFilterData(CodeInstalledSummHelper.CreateFilterGroup(
						    FilterGroupOperator.And,
						    new[]
						    {
							    CodeInstalledSummHelper.CreateFilter(
								    Wkmk.Facility.FacilityROWCurrentlyActive,
								    FilterOperator.IsEqualTo),
							    CodeInstalledSummHelper.CreateFilter(
								    Wkmk.TestPointInspection.StructureReadingsMeetCriteria,
								    FilterOperator.IsEqualTo),
						    })),
				filterRequiredOnKey: null,
				drilldownFields: new MetaPropertyKey[]
				{
					Wkmk.Facility_Pipeline.Facility_PipelineMilepost,
				},
				drilldownSort: CodeInstalledSummHelper.GetROWCodeMilepostInspectionDateSummationSort(),
				useSpecificDecimalPlaces: false,
				specificDecimalPlaces: 0);

		/// <summary>
		/// Passes two groups to CreateFilterData. The first is an And group holding the
		/// currently-active criterion. The second is an Or group matched by either
		/// ActivateStructurePs or ActivateStructureIRF. Both flags are also drilldown fields, so
		/// each row shows their values. Its Id is the second operand of
		/// PercentAboveCriteriaTestPoints, which is declared below it as the initialization order
		/// requires.
		/// </summary>
		public static SummaryLayoutSummation 
			TestPointsRequiringStructurePsOrStructureIrf = CodeInstalledSummHelper.CreateSummation(
				Guid.Parse("EDFA1F06-394D-4B32-A224-86651149E143"),
				"TPs Requiring P/S or IRF",
				SummationOperation.CountCharacters,
				basicOperationKey: null,
				otherSummId1: default,
				otherSummId2: default,
				sumWithinTotalFacsKey: null,
				useOnlyLatestRecord: true,
				latestDetailMode: LatestDetailMode.BeforeSummationFilters,
				filters: CodeInstalledSummHelper.CreateFilterData(
					CodeInstalledSummHelper.CreateFilterGroup(
						FilterGroupOperator.And,
						new[]
						{
							CodeInstalledSummHelper.CreateFilter(
								Wkmk.Facility.FacilityROWCurrentlyActive,
								FilterOperator.IsEqualTo),
						}),
					CodeInstalledSummHelper.CreateFilterGroup(
						FilterGroupOperator.Or,
						new[]
						{
							CodeInstalledSummHelper.CreateFilter(
								Wkmk.TestPointInformation.ActivateStructurePs, 
								FilterOperator.IsEqualTo),
							CodeInstalledSummHelper.CreateFilter(
								Wkmk.TestPointInformation.ActivateStructureIRF, 
								FilterOperator.IsEqualTo),
						})),
				filterRequiredOnKey: null,
				drilldownFields: new MetaPropertyKey[]
				{
					Wkmk.Facility_Pipeline.Facility_PipelineMilepost,
					Wkmk.TestPointInformation.ActivateStructurePs,
					Wkmk.TestPointInformation.ActivateStructureIRF,
				},
				drilldownSort: CodeInstalledSummHelper.GetROWCodeMilepostInspectionDateSummationSort(),
				useSpecificDecimalPlaces: false,
				specificDecimalPlaces: 0);

		/// <summary>
		/// Takes TestPointsAboveCriteria as the first operand and
		/// TestPointsRequiringStructurePsOrStructureIrf as the second. Unlike PercentSurveyed, it
		/// keeps the default decimal setting.
		/// </summary>
		public static readonly SummaryLayoutSummation 
			PercentAboveCriteriaTestPoints = CodeInstalledSummHelper.CreateSummation(
				Guid.Parse("7D86E1E0-302A-4AAD-B747-FE58F7199AE6"),
				"Percent Above Criteria - TPs",
				SummationOperation.ComparisonPercentage,
				otherSummId1: TestPointsAboveCriteria.Id,
				otherSummId2: TestPointsRequiringStructurePsOrStructureIrf.Id,
				useOnlyLatestRecord: false,
				latestDetailMode: LatestDetailMode.BeforeSummationFilters,
				useSpecificDecimalPlaces: false,
				specificDecimalPlaces: 0);

		/// <summary>
		/// Sums Facility.Miles through sumWithinTotalFacsKey and passes no filters, so it lacks the
		/// currently-active criterion that the counts above use. It is the second operand of
		/// PercentAboveCriteriaMiles.
		/// </summary>
		public static SummaryLayoutSummation 
			TotalMiles = CodeInstalledSummHelper.CreateSummation(
				Guid.Parse("2335D4CF-3127-41F0-8C60-F38926763B66"),
				"Total Miles",
				SummationOperation.Sum,
				basicOperationKey: null,
				otherSummId1: default,
				otherSummId2: default,
				sumWithinTotalFacsKey: Wkmk.Facility.Miles,
				useOnlyLatestRecord: false,
				latestDetailMode: LatestDetailMode.BeforeSummationFilters,
				filters: null,
				filterRequiredOnKey: null,
				drilldownFields: new MetaPropertyKey[]
				{
					Wkmk.Facility_Pipeline.Facility_PipelineMilepost,
				},
				drilldownSort: CodeInstalledSummHelper.GetROWCodeMilepostPipeSummationSort(),
				useSpecificDecimalPlaces: false,
				specificDecimalPlaces: 0);

		/// <summary>
		/// Reads TestPointInspection.MilesBelowCriteria through basicOperationKey under
		/// MultiValueCalculation_Sum_If_Else_Sum. Instead of passing filters, it names
		/// FacilitySurveyFolderId as filterRequiredOnKey. Its drilldown lists the structure P/S and
		/// IRF readings, the criteria result and both mile values, sorted with inspection date
		/// last.
		/// </summary>
		public static SummaryLayoutSummation 
			MilesBelowCriteria = CodeInstalledSummHelper.CreateSummation(
				Guid.Parse("2593F06A-807F-43CB-A60B-087339888BE5"),
				"Miles Below Criteria",
				SummationOperation.MultiValueCalculation_Sum_If_Else_Sum,
				basicOperationKey: Wkmk.TestPointInspection.MilesBelowCriteria,
				otherSummId1: default,
				otherSummId2: default,
				sumWithinTotalFacsKey: null,
				useOnlyLatestRecord: false,
				latestDetailMode: LatestDetailMode.BeforeSummationFilters,
				filters: null,
				filterRequiredOnKey: Wkmk.FacilityInspection.FacilitySurveyFolderId,
				drilldownFields: new MetaPropertyKey[]
				{
					Wkmk.TestPointInspection.TestPointInspectionStructurePs,
					Wkmk.TestPointInspection.TestPointInspectionStructureIRF,
					Wkmk.TestPointInspection.StructureReadingsMeetCriteria,
					Wkmk.TestPointInspection.MilesAboveCriteria,
					Wkmk.TestPointInspection.MilesBelowCriteria,
				},
				drilldownSort: CodeInstalledSummHelper.GetROWCodeMilepostInspectionDateSummationSort(),
				useSpecificDecimalPlaces: false,
				specificDecimalPlaces: 0);

		/// <summary>
		/// Differs from MilesBelowCriteria only in its Guid, its caption and a basicOperationKey
		/// that reads MilesAboveCriteria. It is the first operand of PercentAboveCriteriaMiles.
		/// </summary>
		public static SummaryLayoutSummation 
			MilesAboveCriteria = CodeInstalledSummHelper.CreateSummation(
				Guid.Parse("18F9A4D1-3C87-4EA4-84D5-3A84DC325542"),
				"Miles Above Criteria",
				SummationOperation.MultiValueCalculation_Sum_If_Else_Sum,
				basicOperationKey: Wkmk.TestPointInspection.MilesAboveCriteria,
				otherSummId1: default,
				otherSummId2: default,
				sumWithinTotalFacsKey: null,
				useOnlyLatestRecord: false,
				latestDetailMode: LatestDetailMode.BeforeSummationFilters,
				filters: null,
				filterRequiredOnKey: Wkmk.FacilityInspection.FacilitySurveyFolderId,
				drilldownFields: new MetaPropertyKey[]
				{
					Wkmk.TestPointInspection.TestPointInspectionStructurePs,
					Wkmk.TestPointInspection.TestPointInspectionStructureIRF,
					Wkmk.TestPointInspection.StructureReadingsMeetCriteria,
					Wkmk.TestPointInspection.MilesAboveCriteria,
					Wkmk.TestPointInspection.MilesBelowCriteria,
				},
				drilldownSort: CodeInstalledSummHelper.GetROWCodeMilepostInspectionDateSummationSort(),
				useSpecificDecimalPlaces: false,
				specificDecimalPlaces: 0);

		/// <summary>
		/// Unlike the other two percentages, this one passes every argument explicitly. It keeps
		/// FacilitySurveyFolderId as filterRequiredOnKey, and its null drilldown arguments leave
		/// AdditionalDrilldownFields and DrilldownSort null.
		/// </summary>
		public static readonly SummaryLayoutSummation 
			PercentAboveCriteriaMiles = CodeInstalledSummHelper.CreateSummation(
				Guid.Parse("EC6A27BE-AB77-4ECE-8D5E-8F7B900132E9"),
				"Percent Above Criteria - Miles",
				SummationOperation.ComparisonPercentage,
				basicOperationKey: null,
				otherSummId1: MilesAboveCriteria.Id,
				otherSummId2: TotalMiles.Id,
				sumWithinTotalFacsKey: null,
				useOnlyLatestRecord: false,
				latestDetailMode: LatestDetailMode.BeforeSummationFilters,
				filters: null,
				filterRequiredOnKey: Wkmk.FacilityInspection.FacilitySurveyFolderId,
				drilldownFields: null,
				drilldownSort: null,
				useSpecificDecimalPlaces: false,
				specificDecimalPlaces: 0);
	}
}
