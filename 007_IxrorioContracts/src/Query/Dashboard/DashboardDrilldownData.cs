/*
 * Defines the data shapes returned for the dashboard drilldowns and counts. Each drilldown type
 * pairs a caption object, whose string properties hold column titles, with a sequence of row
 * objects. The rows' properties match the captions by name, for example PipelineIdCaption and
 * PipelineId. Nullable dates, decimals and booleans in the rows let a cell stay empty. The count
 * types hold plain integer totals.
 */
using System;
using System.Collections.Generic;

namespace Ixrorio.Contracts.Query.Dashboard
{
	/// <summary>
	/// contains column titles for the summary query
	/// </summary>
	public class DashboardMaintenanceStatusDrilldownData
	{
		/// <summary>
		/// Each title property is named after the row property it labels, with Caption added.
		/// </summary>
		public DashboardMaintenanceStatusColumnCaptionData CaptionData { get; set; }
		/// <summary>
		/// contains the actual data for each row
		/// </summary>
		public IEnumerable<DashboardMaintenanceStatusDrilldownRowData> RowData { get; set; }
	}

	/// <summary>
	/// Column titles for the maintenance status drilldown, one for each row property and in the
	/// same order as the row type.
	/// </summary>
	public class DashboardMaintenanceStatusColumnCaptionData
	{
		public string PipelineIdCaption { get; set; }
		public string MilepostCaption { get; set; }
		public string FacilityIdentifierCaption { get; set; }
		public string FacilityTypeCaption { get; set; }
		public string LocationDescriptionCaption { get; set; }
		public string EffectiveDateCaption { get; set; }
		public string CurrentlyActiveCaption { get; set; }
		public string MaintenanceStatusCaption { get; set; }
		public string RepairFoundDateCaption { get; set; }
		public string RepairCodeCaption { get; set; }
		public string RepairInitiatedDateCaption { get; set; }
		public string RepairCorrectedDateCaption { get; set; }
		public string ReferenceNumberCaption { get; set; }
		public string RepairPriorityCaption { get; set; }
		public string TechnicianCaption { get; set; }
		public string RepairRemarkCaption { get; set; }
	}

	/// <summary>
	/// One maintenance status row. The four dates are nullable, so a row can leave any of them
	/// unset.
	/// </summary>
	public class DashboardMaintenanceStatusDrilldownRowData
	{
		public string PipelineId { get; set; }
		public string Milepost { get; set; }
		public string FacilityIdentifier { get; set; }
		public string FacilityType { get; set; }
		public string LocationDescription { get; set; }
		public DateTime? EffectiveDate { get; set; }
		/// <summary>
		/// A plain bool, so unlike the dates it always has a value.
		/// </summary>
		public bool CurrentlyActive { get; set; }
		public string MaintenanceStatus { get; set; }
		public DateTime? RepairFoundDate { get; set; }
		public string RepairCode { get; set; }
		public DateTime? RepairInitiatedDate { get; set; }
		public DateTime? RepairCorrectedDate { get; set; }
		public string ReferenceNumber { get; set; }
		public string RepairPriority { get; set; }
		public string Technician { get; set; }
		public string RepairRemark { get; set; }
	}

	/// <summary>
	/// Plain totals with the same shape as DashboardSurveyCompletionCount in the Dashboard
	/// namespace.
	/// </summary>
	public class DashboardSurveyCompletionCountData
	{
		public int FacilitySurveyedCount { get; set; }
		public int FacilityNotSurveyedCount { get; set; }
	}

	/// <summary>
	/// One status with its count, whereas DashboardMaintenanceStatusCount keys its counts by status
	/// name in a dictionary.
	/// </summary>
	public class DashboardMaintenanceStatusCountData
	{
		public string MaintenanceStatus { get; set; }
		public int Count { get; set; }
	}

	/// <summary>
	/// One facility type with its count, whereas DashboardFacilityByTypeCount keys its counts by
	/// type name in a dictionary.
	/// </summary>
	public class DashboardFacilitiesByTypeCountData
	{
		public string FacilityType { get; set; }
		public int Count { get; set; }
	}


	/// <summary>
	/// Captions and rows for the test point exception drilldown.
	/// </summary>
	public class DashboardTestPointExceptionsDrilldownData
	{
		public DashboardTestPointExceptionsColumnCaptionData CaptionData { get; set; }
		/// <summary>
		/// contains the actual data for each row
		/// </summary>
		public IEnumerable<DashboardTestPointExceptionsDrilldownRowData> RowData { get; set; }
	}

	/// <summary>
	/// Titles for the test point exception columns; the row's FacilityId has no caption here.
	/// </summary>
	public class DashboardTestPointExceptionsColumnCaptionData
	{
		public string PipelineIdCaption { get; set; }
		public string MilepostCaption { get; set; }
		public string FacilityInspectionDateTimeCaption { get; set; }
		public string TestPointProtectionCriteriaCaption { get; set; }
		public string StructureReadingsMeetCriteriaCaption { get; set; }
		public string TestPointInspectionStructurePsCaption { get; set; }
		public string TestPointInspectionStructureIRFCaption { get; set; }
		public string CasingPsCaption { get; set; }
		public string CasingIRFCaption { get; set; }
		public string ShortedCasingCaption { get; set; }
		public string TestPointInspectionACPSCaption { get; set; }
		public string HighAcPsCaption { get; set; }
		public string FacilityInspectionRemarkCaption { get; set; }
		public string TechnicianCaption { get; set; }
		public string LocationDescriptionCaption { get; set; }
		public string EffectiveDateCaption { get; set; }
		public string FacilityROWCurrentlyActiveCaption { get; set; }
	}

	/// <summary>
	/// One test point exception row. Every value other than the text fields is nullable, so a
	/// missing reading or flag stays null instead of zero or false.
	/// </summary>
	public class DashboardTestPointExceptionsDrilldownRowData
	{
		public string PipelineId { get; set; }
		public string Milepost { get; set; }
		public DateTime? FacilityInspectionDateTime { get; set; }
		public string TestPointProtectionCriteria { get; set; }
		public bool? StructureReadingsMeetCriteria { get; set; }
		public decimal? TestPointInspectionStructurePs { get; set; }
		public decimal? TestPointInspectionStructureIRF { get; set; }
		public decimal? CasingPs { get; set; }
		public decimal? CasingIRF { get; set; }
		public bool? ShortedCasing { get; set; }
		public decimal? TestPointInspectionACPS { get; set; }
		public bool? HighAcPs { get; set; }
		public string FacilityInspectionRemark { get; set; }
		public string Technician { get; set; }
		public string LocationDescription { get; set; }
		public DateTime? EffectiveDate { get; set; }
		public bool? FacilityROWCurrentlyActive { get; set; }
		/// <summary>
		/// Carries the facility's Guid alongside the captioned columns; no caption exists for it.
		/// </summary>
		public Guid? FacilityId { get; set; }
	}

	/// <summary>
	/// Totals for the test point exception summary: a facility count and one count for each of the
	/// three exception types.
	/// </summary>
	public class DashboardTestPointExceptionsCountData
	{
		public int FacilityCount { get; set; }
		public int StructureBelowCriteriaCount { get; set; }
		public int ShortedCasingCount { get; set; }
		public int HighAcPsCount { get; set; }
	}

	/// <summary>
	/// Captions and rows for the survey completion drilldown.
	/// </summary>
	public class DashboardSurveyCompletionDrilldownData
	{
		public DashboardSurveyCompletionColumnCaptionData CaptionData { get; set; }
		public IEnumerable<DashboardSurveyCompletionDrilldownRowData> RowData { get; set; }
	}

	/// <summary>
	/// Titles for the fourteen survey completion columns, in the same order as the row properties.
	/// </summary>
	public class DashboardSurveyCompletionColumnCaptionData
	{
		public string PipelineIdCaption { get; set; }
		public string MilepostCaption { get; set; }
		public string FacilityIdentifierCaption { get; set; }
		public string LocationDescriptionCaption { get; set; }
		public string FacilityTypeCaption { get; set; }
		public string EffectiveDateCaption { get; set; }
		public string CurrentlyActiveCaption { get; set; }
		public string InspectionDateCaption { get; set; }
		public string SurveyedCaption { get; set; }
		public string InspectionRemarksCaption { get; set; }
		public string TechnicianCaption { get; set; }
		public string FacilitySurveyFolderIdCaption { get; set; }
		public string PeriodicSurveyYearCaption { get; set; }
		public string PeriodicSurveyCaption { get; set; }
	}

	/// <summary>
	/// One survey completion row. Surveyed and CurrentlyActive are plain bools, while the two dates
	/// are nullable.
	/// </summary>
	public class DashboardSurveyCompletionDrilldownRowData
	{
		public string PipelineId { get; set; }
		public string Milepost { get; set; }
		public string FacilityIdentifier { get; set; }
		public string LocationDescription { get; set; }
		public string FacilityType { get; set; }
		public DateTime? EffectiveDate { get; set; }
		public bool CurrentlyActive { get; set; }
		public DateTime? InspectionDate { get; set; }
		public bool Surveyed { get; set; }
		public string InspectionRemarks { get; set; }
		public string Technician { get; set; }
		public string FacilitySurveyFolderId { get; set; }
		public string PeriodicSurveyYear { get; set; }
		public string PeriodicSurvey { get; set; }
	}

	/// <summary>
	/// Captions and rows for the facility by type drilldown.
	/// </summary>
	public class DashboardFacilityByTypeDrilldownData
	{
		public DashboardFacilityByTypeColumnCaptionData CaptionData { get; set; }
		public IEnumerable<DashboardFacilityByTypeDrilldownRowData> RowData { get; set; }
	}

	/// <summary>
	/// Titles for the six facility by type columns.
	/// </summary>
	public class DashboardFacilityByTypeColumnCaptionData
	{
		public string PipelineIdCaption { get; set; }
		public string MilepostCaption { get; set; }
		public string FacilityIdentifierCaption { get; set; }
		public string LocationDescriptionCaption { get; set; }
		public string FacilityTypeCaption { get; set; }
		public string CurrentlyActiveCaption { get; set; }
	}

	/// <summary>
	/// One facility by type row. Its six values match the six captions by name, but CurrentlyActive
	/// and FacilityType appear in the opposite order.
	/// </summary>
	public class DashboardFacilityByTypeDrilldownRowData
	{
		public string PipelineId { get; set; }
		public string Milepost { get; set; }
		public string FacilityIdentifier { get; set; }
		public string LocationDescription { get; set; }
		public bool CurrentlyActive { get; set; }
		public string FacilityType { get; set; }
	}
}
