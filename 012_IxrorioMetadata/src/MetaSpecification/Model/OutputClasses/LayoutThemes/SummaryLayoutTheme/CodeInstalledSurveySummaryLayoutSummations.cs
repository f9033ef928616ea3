/*
 * Defines survey summary summations that count facilities of one type: five total counts and five
 * surveyed counts, for test points, rectifiers, foreign bonds, tanks and galvanic anodes. Each
 * field calls one of two private factories, which differ only in the Surveyed criterion and the
 * drilldown sort. A change to filters or drilldown made in a factory therefore reaches all five
 * fields built by it. No field reads another, so their declaration order does not matter.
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

    internal static class CodeInstalledSurveySummaryLayoutSummations
    {
		/// <summary>
		/// Counts facilities whose FacilityType matches the literal under EqualIgnoreCase, with the
		/// key value carried in the same filter argument. There is no currently-active criterion
		/// here, unlike the compliance counts. The drilldown adds pipeline code to milepost and
		/// uses the location-only sort.
		/// </summary>
		private static SummaryLayoutSummation CreateTotalFacilityTypeSummation(Guid id, string caption, string facilityTypeLiteral, string facilityTypeKey)
		{
			return CodeInstalledSummHelper.CreateSummation(
				id,
				caption,
				SummationOperation.Count,
				filters: CodeInstalledSummHelper.CreateFilterData(CodeInstalledSummHelper.CreateFilterGroup(
							FilterGroupOperator.And,
							new[]
							{
								CodeInstalledSummHelper.CreateFilter(
									Wkmk.Facility.FacilityType,
									FilterOperator.EqualIgnoreCase,
									facilityTypeLiteral,
									facilityTypeKey),
							})),
				drilldownFields: new MetaPropertyKey[]
				{
					Wkmk.Facility_Pipeline.Facility_PipelineMilepost,
					Wkmk.Pipeline.PipelineCode,
				},
				drilldownSort: CodeInstalledSummHelper.GetROWCodeMilepostPipeSummationSort());
		}
		/// <summary>
		/// Adds a Surveyed criterion to the same And group, so a facility must match both its type
		/// and Surveyed. It also switches to the sort that ends with the inspection date and time.
		/// </summary>
		private static SummaryLayoutSummation CreateSurveyedFacilityTypeSummation(Guid id, string caption, string facilityTypeLiteral, string facilityTypeKey)
		{
			return CodeInstalledSummHelper.CreateSummation(
				id,
				caption,
				SummationOperation.Count,
				filters: CodeInstalledSummHelper.CreateFilterData(CodeInstalledSummHelper.CreateFilterGroup(
							FilterGroupOperator.And,
							new[]
							{
								CodeInstalledSummHelper.CreateFilter(
									Wkmk.Facility.FacilityType,
									FilterOperator.EqualIgnoreCase,
									facilityTypeLiteral,
									facilityTypeKey),
								CodeInstalledSummHelper.CreateFilter(
									Wkmk.FacilityInspection.Surveyed,
									FilterOperator.IsEqualTo),
							})),
				drilldownFields: new MetaPropertyKey[]
				{
					Wkmk.Facility_Pipeline.Facility_PipelineMilepost,
					Wkmk.Pipeline.PipelineCode,
				},
				drilldownSort: CodeInstalledSummHelper.GetROWCodeMilepostInspectionDateSummationSort());
		}

		/// <summary>
		/// Each field passes a literal and a key as a pair, such as "Test Point" with "TP", so a
		/// new facility type needs both values.
		/// </summary>
		public static SummaryLayoutSummation 
			TotalTestPoints = CreateTotalFacilityTypeSummation(
				Guid.Parse("784F98CA-6074-4993-922A-AFE7A25B685C"),
				"Total Test Points",
				"Test Point",
				"TP");

		public static SummaryLayoutSummation 
			TotalRectifiers = CreateTotalFacilityTypeSummation(
				Guid.Parse("DE61F8DA-83FF-4408-878F-F3731143D906"),
				"Total Rectifiers",
				"Rectifier",
				"RT");

		public static SummaryLayoutSummation 
			TotalForeignBonds = CreateTotalFacilityTypeSummation(
				Guid.Parse("B2DCA8B1-3531-48B0-853A-B917223328D2"),
				"Total Foreign Bonds",
				"Foreign Bond",
				"BD");

		public static SummaryLayoutSummation 
			TotalTanks = CreateTotalFacilityTypeSummation(
				Guid.Parse("9B00DB15-2797-4780-A6A5-FF51440006A3"),
				"Total Tanks",
				"Tank",
				"TK");

		public static SummaryLayoutSummation 
			TotalGalvanicAnodes = CreateTotalFacilityTypeSummation(
				Guid.Parse("C33DAA47-3493-40FE-841B-E2B02BBB586E"),
				"Total Galvanic Anodes",
				"Galvanic Anode",
				"GN");

		/// <summary>
		/// Has the same caption as the compliance TestPointsSurveyed but its own Guid. It filters
		/// on facility type instead of the currently-active flag.
		/// </summary>
		public static SummaryLayoutSummation 
			TestPointsSurveyed = CreateSurveyedFacilityTypeSummation(
				Guid.Parse("FEB8D75A-B2AE-40E8-ACB5-F35A91C68227"),
				"TPs Surveyed",
				"Test Point",
				"TP");

		public static SummaryLayoutSummation 
			RectifiersSurveyed = CreateSurveyedFacilityTypeSummation(
				Guid.Parse("2FC959F4-29D7-48F2-A1D0-1E6AACA91ABA"),
				"Rects Surveyed",
				"Rectifier",
				"RT");

		public static SummaryLayoutSummation 
			ForeignBondsSurveyed = CreateSurveyedFacilityTypeSummation(
				Guid.Parse("8E971020-F86A-476E-8323-58571E74EE76"),
				"Bonds Surveyed",
				"Foreign Bond",
				"BD");

		public static SummaryLayoutSummation 
			TanksSurveyed = CreateSurveyedFacilityTypeSummation(
				Guid.Parse("40518DD0-2B45-4496-B4EA-27D510F44795"),
				"Tanks Surveyed",
				"Tank",
				"TK");

		public static SummaryLayoutSummation 
			GalvanicAnodesSurveyed = CreateSurveyedFacilityTypeSummation(
				Guid.Parse("7F7CBFD2-E78B-4162-9D83-99C30BB81461"),
				"Gal. An. Surveyed",
				"Galvanic Anode",
				"GN");
	}
}
