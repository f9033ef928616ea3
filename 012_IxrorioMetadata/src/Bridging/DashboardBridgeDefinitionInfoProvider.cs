/*
 * Describes four dashboard bridge definitions: facilities by type, survey completion, maintenance
 * status and test point exceptions. Each has a fixed GUID, a table name rule, column lists, sort
 * columns and key columns. Three of the definitions build a table name per facility type from a
 * format string. The matching regexes parse such a name back, and the name counts only when the
 * embedded facility name is a value in AllSupportedFacilityNamesCodeMapping. Test point exceptions
 * uses one fixed table name. No member changes state, so calls can come in any order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Meldemex.Core.Container.Scanning;
using Meldemex.Core.Extensions;
using Ixrorio.Contracts.Dashboard;

namespace Ixrorio.Metadata.Bridging
{
	[ExcludeFromScan]
	public class DashboardBridgeDefinitionInfoProvider : IDashboardBridgeDefinitionInfoProvider
	{
		#region Fields

		/// <summary>
		/// A second copy of the token-to-name mapping, built by InitializeSupportedFacilities in
		/// the constructor with the same entries as the public property; only
		/// GetFormattedFacilityTypeName reads this copy.
		/// </summary>
		private readonly IReadOnlyDictionary<string, string> _allSupportedFacilityNamesCodeMapping;

		/// <summary>
		/// Anchored at both ends and case-insensitive; \w+ needs at least one letter, digit or
		/// underscore between the fixed prefix and suffix, so
		/// "DashboardFacilitiesByTypeInformation" does not match while
		/// "dashboardfacilitiesbytypetankinformation" captures "tank".
		/// </summary>
		private readonly Regex IsReservedFacilityByTypeTableNameRegex =
			new Regex("^DashboardFacilitiesByType(?<FacilityType>\\w+)Information$", RegexOptions.IgnoreCase);

		/// <summary>
		/// Same shape as the facilities-by-type pattern; since the three prefixes differ right
		/// after "Dashboard", a table name can match at most one of the three regexes.
		/// </summary>
		private readonly Regex IsReservedSurveyCompletionTableNameRegex =
			new Regex("^DashboardSurveyCompletion(?<FacilityType>\\w+)Inspection$", RegexOptions.IgnoreCase);

		private readonly Regex IsReservedMaintenanceStatusTableNameRegex =
			new Regex("^DashboardMaintenanceStatus(?<FacilityType>\\w+)Maintenance$", RegexOptions.IgnoreCase);

		#endregion

		#region Properties

		/// <summary>
		/// Keys are facility code tokens and values are the names embedded in table names; the
		/// reserved-name checks compare against the values case-insensitively, and
		/// SupportedFacilityNamesCodeMappingFromSelected filters on the keys.
		/// </summary>
		public IReadOnlyDictionary<string, string> AllSupportedFacilityNamesCodeMapping { get; } =
			new Dictionary<string, string>
			{
				{ WellKnownFacilityCode.Atmospheric.Token, "Atmospheric" },
				{ WellKnownFacilityCode.Coupon.Token, "Coupon" },
				{ WellKnownFacilityCode.ForeignBond.Token, "ForeignBond" },
				{ WellKnownFacilityCode.GalvanicAnode.Token, "GalvanicAnode" },
				{ WellKnownFacilityCode.InhibitorInjector.Token, "InhibitorInjection" },
				{ WellKnownFacilityCode.LeakSurvey.Token, "LeakSurvey" },
				{ WellKnownFacilityCode.Probe.Token, "Probe" },
				{ WellKnownFacilityCode.Rectifier.Token, "Rectifier" },
				{ WellKnownFacilityCode.Samples.Token, "Samples" },
				{ WellKnownFacilityCode.Tank.Token, "Tank" },
				{ WellKnownFacilityCode.TestPoint.Token, "TestPoint" },
				{ WellKnownFacilityCode.Valve.Token, "Valve" }
			};

		/// <summary>
		/// The column list for facilities-by-type tables; it ends with FacilityId, the column
		/// DashboardMergeKeyColumns returns for this definition.
		/// </summary>
		public IEnumerable<string> FacilitiesByTypeColumns { get; } = new[]
		{
			"PipelineId",
			"Facility_PipelineMilepost",
			"FacilityIdentifier",
			"LocationDescription",
			"FacilityROWCurrentlyActive",
			"FacilityId"
		};

		/// <summary>
		/// Default drilldown ordering, all descending: pipeline, then milepost, then facility
		/// identifier, with names read from Wkmk property metadata.
		/// </summary>
		public IEnumerable<DashboardDrilldownSortColumn> FacilitiesByTypeDefaultSortColumns { get; } = new[]
		{
			new DashboardDrilldownSortColumn
			{
				Column = Wkmk.Facility_Pipeline.PipelineId.PropertyName,
				ColumnSortOrder = DrilldownColumnSortOrder.DESC
			},
			new DashboardDrilldownSortColumn
			{
				Column = Wkmk.Facility_Pipeline.Facility_PipelineMilepost.PropertyName,
				ColumnSortOrder = DrilldownColumnSortOrder.DESC
			},
			new DashboardDrilldownSortColumn
			{
				Column = Wkmk.Facility.FacilityIdentifier.PropertyName,
				ColumnSortOrder = DrilldownColumnSortOrder.DESC
			}
		};

		/// <summary>
		/// Holds the same column DashboardMergeKeyColumns returns for facilities by type
		/// (FacilityId), descending.
		/// </summary>
		public IEnumerable<DashboardDrilldownSortColumn> FacilitiesByTypeAlwaysIncludedSortColumns { get; } = new[]
		{
			new DashboardDrilldownSortColumn
			{
				Column = "FacilityId",
				ColumnSortOrder = DrilldownColumnSortOrder.DESC
			}
		};

		public IEnumerable<DashboardDrilldownSortColumn> SurveyCompletionDefaultSortColumns { get; } = new[]
		{
			new DashboardDrilldownSortColumn
			{
				Column = Wkmk.Facility_Pipeline.PipelineId.PropertyName,
				ColumnSortOrder = DrilldownColumnSortOrder.DESC
			},
			new DashboardDrilldownSortColumn
			{
				Column = Wkmk.Facility_Pipeline.Facility_PipelineMilepost.PropertyName,
				ColumnSortOrder = DrilldownColumnSortOrder.DESC
			}
		};

		/// <summary>
		/// Holds FacilityId and Id, the two key columns DashboardMergeKeyColumns returns for survey
		/// completion, though listed in the opposite order.
		/// </summary>
		public IEnumerable<DashboardDrilldownSortColumn> SurveyCompletionAlwaysIncludedSortColumns { get; } = new[]
		{
			new DashboardDrilldownSortColumn
			{
				Column = "FacilityId",
				ColumnSortOrder = DrilldownColumnSortOrder.DESC
			},
			new DashboardDrilldownSortColumn
			{
				Column = "Id",
				ColumnSortOrder = DrilldownColumnSortOrder.DESC
			}
		};

		public IEnumerable<DashboardDrilldownSortColumn> MaintenanceStatusDefaultSortColumns { get; } = new[]
		{
			new DashboardDrilldownSortColumn
			{
				Column = Wkmk.Facility_Pipeline.PipelineId.PropertyName,
				ColumnSortOrder = DrilldownColumnSortOrder.DESC
			},
			new DashboardDrilldownSortColumn
			{
				Column = Wkmk.Facility_Pipeline.Facility_PipelineMilepost.PropertyName,
				ColumnSortOrder = DrilldownColumnSortOrder.DESC
			},
			new DashboardDrilldownSortColumn
			{
				Column = Wkmk.FacilityMaintenance.FacilityMaintenanceRepairFoundDateTime.PropertyName,
				ColumnSortOrder = DrilldownColumnSortOrder.DESC
			}
		};

		/// <summary>
		/// Holds Id alone, matching the maintenance status key column.
		/// </summary>
		public IEnumerable<DashboardDrilldownSortColumn> MaintenanceStatusAlwaysIncludedSortColumns { get; } = new[]
		{
			new DashboardDrilldownSortColumn
			{
				Column = "Id",
				ColumnSortOrder = DrilldownColumnSortOrder.DESC
			}
		};

		public IEnumerable<DashboardDrilldownSortColumn> TestPointExceptionsDefaultSortColumns { get; } = new[]
		{
			new DashboardDrilldownSortColumn
			{
				Column = Wkmk.Facility_Pipeline.PipelineId.PropertyName,
				ColumnSortOrder = DrilldownColumnSortOrder.DESC
			},
			new DashboardDrilldownSortColumn
			{
				Column = Wkmk.Facility_Pipeline.Facility_PipelineMilepost.PropertyName,
				ColumnSortOrder = DrilldownColumnSortOrder.DESC
			},
			new DashboardDrilldownSortColumn
			{
				Column = Wkmk.FacilityInspection.FacilityInspectionDateTime.PropertyName,
				ColumnSortOrder = DrilldownColumnSortOrder.DESC
			}
		};

		/// <summary>
		/// Holds FacilityId alone, matching the test point exceptions key column.
		/// </summary>
		public IEnumerable<DashboardDrilldownSortColumn> TestPointExceptionsAlwaysIncludedSortColumns { get; } =
			new[]
			{
				new DashboardDrilldownSortColumn
				{
					Column = "FacilityId",
					ColumnSortOrder = DrilldownColumnSortOrder.DESC
				}
			};

		/// <summary>
		/// Both key columns, Id and FacilityId, come last in this list.
		/// </summary>
		public IEnumerable<string> SurveyCompletionColumns { get; } = new[]
		{
			"PipelineId",
			"Facility_PipelineMilepost",
			"FacilityInspectionDateTime",
			"FacilityIdentifier",
			"Surveyed",
			"FacilityInspectionRemark",
			"Technician",
			"LocationDescription",
			"EffectiveDate",
			"FacilityROWCurrentlyActive",
			"Id",
			"FacilityId"
		};

		/// <summary>
		/// Ends with Id and FacilityId, and Id is the key column for maintenance status.
		/// </summary>
		public IEnumerable<string> MaintenanceStatusColumns { get; } = new[]
		{
			"PipelineId",
			"Facility_PipelineMilepost",
			"FacilityMaintenanceRepairFoundDateTime",
			"RepairCode",
			"FacilityMaintenanceRepairInitiatedDateTime",
			"FacilityMaintenanceRepairCorrectedDateTime",
			"FacilityMaintenanceReferenceNumber",
			"RepairPriority",
			"FacilityMaintenanceRepairRemark",
			"Technician",
			"FacilityIdentifier",
			"LocationDescription",
			"EffectiveDate",
			"FacilityROWCurrentlyActive",
			"MaintenanceStatus",
			"Id",
			"FacilityId"
		};

		public IEnumerable<string> TestPointExceptionColumns { get; } = new[]
		{
			"PipelineId",
			"Facility_PipelineMilepost",
			"FacilityInspectionDateTime",
			"TestPointProtectionCriteria",
			"StructureReadingsMeetCriteria",
			"TestPointInspectionStructurePs",
			"TestPointInspectionStructureIRF",
			"CasingPs",
			"CasingIRF",
			"ShortedCasing",
			"TestPointInspectionACPS",
			"HighAcPs",
			"FacilityInspectionRemark",
			"Technician",
			"LocationDescription",
			"EffectiveDate",
			"FacilityROWCurrentlyActive",
			"FacilityId"
		};

		public DashboardBridgeDefinitionInfoProvider()
		{
			_allSupportedFacilityNamesCodeMapping = InitializeSupportedFacilities();
		}

		/// <summary>
		/// Each of these four getters parses its string again on every read; Guid equality compares
		/// values, so the Is...Definition checks give the same result every time.
		/// </summary>
		public Guid DashboardFacilityByTypeBridgeDefinitionId => Guid.Parse("414B727E-986A-497D-BFC1-29625146F79A");
		public Guid DashboardSurveyCompletionBridgeDefinitionId => Guid.Parse("3FB5722B-E99F-4BA5-9EEE-6C0FA17297A6");
		public Guid DashboardTestPointExceptionsBridgeDefinitionId => Guid.Parse("162A9387-97E4-4E8D-9344-F9D528AE1DB9");
		public Guid DashboardMaintenanceStatusBridgeDefinitionId => Guid.Parse("54321B85-2910-4896-86DC-4BBC4FB9FF42");
		/// <summary>
		/// Placeholder {0} takes the facility name, e.g. "Tank" gives
		/// "DashboardFacilitiesByTypeTankInformation", which IsReservedTableName accepts.
		/// </summary>
		public string DashboardFacilityByTypeTableNameFormatter => "DashboardFacilitiesByType{0}Information";
		public string DashboardSurveyCompletionTableNameFormatter => "DashboardSurveyCompletion{0}Inspection";
		public string DashboardMaintenanceStatusTableNameFormatter => "DashboardMaintenanceStatus{0}Maintenance";
		public string DashboardTestPointExceptionsTableName => "DashboardTestPointExceptions";

		#endregion
		#region Methods

		/// <summary>
		/// A null facilityType formats as an empty string, giving
		/// "DashboardFacilitiesByTypeInformation", which the matching regex rejects because \w+
		/// needs at least one character.
		/// </summary>
		public string GetDashboardFacilityByTypeTableName(string facilityType) =>
			string.Format(DashboardFacilityByTypeTableNameFormatter, facilityType);

		public string GetDashboardSurveyCompletionTableName(string facilityType) =>
			string.Format(DashboardSurveyCompletionTableNameFormatter, facilityType);

		public string GetDashboardMaintenanceStatusTableName(string facilityType) =>
			string.Format(DashboardMaintenanceStatusTableNameFormatter, facilityType);

		/// <summary>
		/// True only for the four GUIDs above; the order of the checks does not change the result.
		/// </summary>
		public bool IsWellKnownBridgeDefinition(Guid bridgeDefinitionId) =>
			IsDashboardFacilityByTypeDefinition(bridgeDefinitionId) ||
			IsDashboardMaintenanceStatusDefinition(bridgeDefinitionId) ||
			IsDashboardSurveyCompletionDefinition(bridgeDefinitionId) ||
			IsDashboardTestPointExceptionDefinition(bridgeDefinitionId);

		public bool IsDashboardFacilityByTypeDefinition(Guid bridgeDefinitionId) =>
			bridgeDefinitionId.Equals(DashboardFacilityByTypeBridgeDefinitionId);

		public bool IsDashboardMaintenanceStatusDefinition(Guid bridgeDefinitionId) =>
			bridgeDefinitionId.Equals(DashboardMaintenanceStatusBridgeDefinitionId);

		public bool IsDashboardSurveyCompletionDefinition(Guid bridgeDefinitionId) =>
			bridgeDefinitionId.Equals(DashboardSurveyCompletionBridgeDefinitionId);

		public bool IsDashboardTestPointExceptionDefinition(Guid bridgeDefinitionId) =>
			bridgeDefinitionId.Equals(DashboardTestPointExceptionsBridgeDefinitionId);

		/// <summary>
		/// Recognises any table name owned by any of the four definitions. The fixed test point
		/// name is checked first, then the three patterns in turn until one matches. Example:
		/// "DashboardMaintenanceStatusValveMaintenance" fails the first regex, matches the second
		/// and captures "Valve", which is a mapping value, so the method returns true.
		/// "DashboardMaintenanceStatusFooMaintenance" returns false.
		/// </summary>
		public bool IsReservedTableName(string tableName)
		{
			if (string.IsNullOrEmpty(tableName))
			{ return false; }

			if (tableName.Equals(DashboardTestPointExceptionsTableName, StringComparison.OrdinalIgnoreCase))
			{ return true; }

			Match match = IsReservedFacilityByTypeTableNameRegex.Match(tableName);
			if (!match.Success)
			{
				match = IsReservedMaintenanceStatusTableNameRegex.Match(tableName);

				if (!match.Success)
				{ match = IsReservedSurveyCompletionTableNameRegex.Match(tableName); }
			}
			if (!match.Success)
			{ return false; }
			// The captured text must equal a mapping value such as "InhibitorInjection", not a
			// code token.
			string facilityType = match.Groups["FacilityType"].Value;
			if (string.IsNullOrEmpty(facilityType))
			{ return false; }

			return
				AllSupportedFacilityNamesCodeMapping.Any(
					x => x.Value.Equals(facilityType, StringComparison.OrdinalIgnoreCase));
		}

		/// <summary>
		/// Like IsReservedTableName, but tries only the pattern that belongs to the given
		/// definition id. A survey completion id with "DashboardFacilitiesByTypeTankInformation"
		/// returns false even though the name is reserved for another definition.
		/// </summary>
		public bool IsTableNameReservedForMe(Guid id, string tableName)
		{
			if (string.IsNullOrEmpty(tableName))
			{ return false; }

			if (id.Equals(DashboardTestPointExceptionsBridgeDefinitionId))
			{ return tableName.Equals(DashboardTestPointExceptionsTableName, StringComparison.OrdinalIgnoreCase); }

			string facilityType = null;
			// An unknown id leaves Match.Empty, whose Success is false, so facilityType stays null
			// and the method returns false.
			Match match = Match.Empty;
			if (id.Equals(DashboardFacilityByTypeBridgeDefinitionId))
			{ match = IsReservedFacilityByTypeTableNameRegex.Match(tableName); }
			else if (id.Equals(DashboardSurveyCompletionBridgeDefinitionId))
			{ match = IsReservedSurveyCompletionTableNameRegex.Match(tableName); }
			else if (id.Equals(DashboardMaintenanceStatusBridgeDefinitionId))
			{ match = IsReservedMaintenanceStatusTableNameRegex.Match(tableName); }

			if (match.Success)
			{ facilityType = match.Groups["FacilityType"].Value; }

			if (string.IsNullOrEmpty(facilityType))
			{ return false; }

			return
				AllSupportedFacilityNamesCodeMapping.Any(
					x => x.Value.Equals(facilityType, StringComparison.OrdinalIgnoreCase));
		}

		/// <summary>
		/// With a null or empty selection the full mapping instance is returned. Otherwise a new
		/// dictionary keeps only entries whose key is in the array, using case-sensitive Contains.
		/// Selected codes missing from the mapping are ignored. If nothing matches, the result is
		/// empty, not the full mapping.
		/// </summary>
		public IReadOnlyDictionary<string, string> SupportedFacilityNamesCodeMappingFromSelected(
			string[] includedFacilityTypes)
		{
			IReadOnlyDictionary<string, string> retVal = AllSupportedFacilityNamesCodeMapping;

			if (includedFacilityTypes != null && !includedFacilityTypes.IsEmpty())
			{
				IReadOnlyDictionary<string, string> filteredKeys =
					retVal.Where(x => includedFacilityTypes.Contains(x.Key))
						.ToDictionary(x => x.Key, x => x.Value);

				return filteredKeys;
			}

			return retVal;
		}

		/// <summary>
		/// Looks up a code token in the private copy; an unknown token makes the dictionary indexer
		/// throw KeyNotFoundException, and a null token throws ArgumentNullException.
		/// </summary>
		public string GetFormattedFacilityTypeName(string facilityCode) => _allSupportedFacilityNamesCodeMapping[facilityCode];

		private IReadOnlyDictionary<string, string> InitializeSupportedFacilities()
		{
			return new Dictionary<string, string>
			{
				{ WellKnownFacilityCode.Atmospheric.Token, "Atmospheric" },
				{ WellKnownFacilityCode.Coupon.Token, "Coupon" },
				{ WellKnownFacilityCode.ForeignBond.Token, "ForeignBond" },
				{ WellKnownFacilityCode.GalvanicAnode.Token, "GalvanicAnode" },
				{ WellKnownFacilityCode.InhibitorInjector.Token, "InhibitorInjection" },
				{ WellKnownFacilityCode.LeakSurvey.Token, "LeakSurvey" },
				{ WellKnownFacilityCode.Probe.Token, "Probe" },
				{ WellKnownFacilityCode.Rectifier.Token, "Rectifier" },
				{ WellKnownFacilityCode.Samples.Token, "Samples" },
				{ WellKnownFacilityCode.Tank.Token, "Tank" },
				{ WellKnownFacilityCode.TestPoint.Token, "TestPoint" },
				{ WellKnownFacilityCode.Valve.Token, "Valve" }
			};
		}

		/// <summary>
		/// Returns a new array on each call with the key columns of the definition; survey
		/// completion needs both Id and FacilityId, and an id outside the four known ones yields
		/// null.
		/// </summary>
		public string[] DashboardMergeKeyColumns(Guid bridgeDefinitionId)
		{
			if (IsDashboardMaintenanceStatusDefinition(bridgeDefinitionId))
			{ return new[] { "Id" }; }

			if (IsDashboardTestPointExceptionDefinition(bridgeDefinitionId) ||
				IsDashboardFacilityByTypeDefinition(bridgeDefinitionId))
			{ return new[] { "FacilityId" }; }

			if (IsDashboardSurveyCompletionDefinition(bridgeDefinitionId))
			{ return new[] { "Id", "FacilityId" }; }

			return null;
		}

		#endregion
	}
}
