/*
 * Describes how dashboard bridge definitions are told apart by their Guid and how their table
 * names, facility-type names, drilldown columns and merge-key columns are obtained. Three of the
 * dashboards build table names per facility type, while the test point exceptions dashboard uses
 * one fixed table name.
 */
using System.Collections.Generic;
using Ixrorio.Contracts.Dashboard;
using System;
namespace Ixrorio.Metadata.Bridging {
	public interface IDashboardBridgeDefinitionInfoProvider {
		Guid DashboardFacilityByTypeBridgeDefinitionId { get; }
		Guid DashboardSurveyCompletionBridgeDefinitionId { get; }
		Guid DashboardTestPointExceptionsBridgeDefinitionId { get; }
		Guid DashboardMaintenanceStatusBridgeDefinitionId { get; }

		/// <summary>
		/// These three formatter strings pair with the three Get...TableName methods below, which
		/// each take a facility type; test point exceptions has only a fixed name and no per-type
		/// method.
		/// </summary>
		string DashboardFacilityByTypeTableNameFormatter { get; }
		string DashboardSurveyCompletionTableNameFormatter { get; }
		string DashboardMaintenanceStatusTableNameFormatter { get; }
		string DashboardTestPointExceptionsTableName { get; }
      
		string GetDashboardFacilityByTypeTableName(string facilityType);
		string GetDashboardSurveyCompletionTableName(string facilityType);
		string GetDashboardMaintenanceStatusTableName(string facilityType);

		bool IsWellKnownBridgeDefinition(Guid bridgeDefinitionId);
		bool IsDashboardTestPointExceptionDefinition(Guid bridgeDefinitionId);
		bool IsDashboardFacilityByTypeDefinition(Guid bridgeDefinitionId);
		bool IsDashboardSurveyCompletionDefinition(Guid bridgeDefinitionId);
		bool IsDashboardMaintenanceStatusDefinition(Guid bridgeDefinitionId);

		/// <summary>
		/// IsTableNameReservedForMe also takes a definition id, so for the same name it can answer
		/// differently per definition, which IsReservedTableName cannot do.
		/// </summary>
		bool IsReservedTableName(string tableName);
		bool IsTableNameReservedForMe(Guid id, string tableName);
		string GetFormattedFacilityTypeName(string facilityCode);

		IReadOnlyDictionary<string, string> AllSupportedFacilityNamesCodeMapping { get; }
		IReadOnlyDictionary<string, string> SupportedFacilityNamesCodeMappingFromSelected(string[] selectedFacilityTypes);

		/// <summary>
		/// Each of the four dashboards gets the same trio: column names, default sort columns and
		/// always-included sort columns.
		/// </summary>
		IEnumerable<string> FacilitiesByTypeColumns { get; }
		IEnumerable<DashboardDrilldownSortColumn> FacilitiesByTypeDefaultSortColumns { get; }
		IEnumerable<DashboardDrilldownSortColumn> FacilitiesByTypeAlwaysIncludedSortColumns { get; }
		IEnumerable<string> SurveyCompletionColumns { get; }
		IEnumerable<DashboardDrilldownSortColumn> SurveyCompletionDefaultSortColumns { get; }
		IEnumerable<DashboardDrilldownSortColumn> SurveyCompletionAlwaysIncludedSortColumns { get; }
		IEnumerable<string> MaintenanceStatusColumns { get; }
		IEnumerable<DashboardDrilldownSortColumn> MaintenanceStatusDefaultSortColumns { get; }
		IEnumerable<DashboardDrilldownSortColumn> MaintenanceStatusAlwaysIncludedSortColumns { get; }
		IEnumerable<string> TestPointExceptionColumns { get; }
		IEnumerable<DashboardDrilldownSortColumn> TestPointExceptionsDefaultSortColumns { get; }
		IEnumerable<DashboardDrilldownSortColumn> TestPointExceptionsAlwaysIncludedSortColumns { get; }
		string[] DashboardMergeKeyColumns(Guid bridgeDefinitionId);
   }
}
