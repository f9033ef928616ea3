/*
 * Reads hierarchy-level schedule setting overrides and merges them into existing settings.
 * Overrides come from two places: the bulk repository, converted row by row through
 * _overrideDataMapper, or a SQL join with the Hierarchy table that yields flat rows carrying the
 * hierarchy level. ApplyHierarchyLevelScheduleSettingOverrides pairs each setting with its
 * override by hierarchy and scheduling type, then merges the pair through _overrideMapper. The
 * provider itself keeps no results between calls.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Meldemex.Core.Data;
using Meldemex.Core.Extensions;
using Ixrorio.Contracts.Metadata.MetaScheduling.Primatives;
using Ixrorio.Metadata.MetaScheduling.Mappings;

namespace Ixrorio.Metadata.MetaScheduling.Overrides
{
	public class HierarchyLevelScheduleSettingOverrideProvider : IHierarchyLevelScheduleSettingOverrideProvider
	{
		IHierarchyLevelScheduleSettingOverrideDataToHierarchyLevelScheduleSettingOverrideDataMapper _overrideMapper;

		IHierarchyLevelScheduleSettingOverrideToHierarchyLevelScheduleSettingOverrideDataMapper _overrideDataMapper;

		readonly IBulkHierarchyLevelScheduleSettingOverrideRepository _hierarchyLevelScheduleSettingOverrideRepository;

		readonly IDbCommandFactory _dbCommandFactory;

		public HierarchyLevelScheduleSettingOverrideProvider(IHierarchyLevelScheduleSettingOverrideDataToHierarchyLevelScheduleSettingOverrideDataMapper overrideMapper,
			IHierarchyLevelScheduleSettingOverrideToHierarchyLevelScheduleSettingOverrideDataMapper overrideDataMapper,
			IBulkHierarchyLevelScheduleSettingOverrideRepository hierarchyLevelScheduleSettingOverrideRepository, IDbCommandFactory dbCommandFactory)
		{
			_overrideMapper = overrideMapper;
			_overrideDataMapper = overrideDataMapper;
			_hierarchyLevelScheduleSettingOverrideRepository = hierarchyLevelScheduleSettingOverrideRepository;
			_dbCommandFactory = dbCommandFactory;
		}

		public IEnumerable<HierarchyLevelScheduleSettingOverrideData> ApplyHierarchyLevelScheduleSettingOverrides(
		IEnumerable<HierarchyLevelScheduleSettingOverrideData> settings, IEnumerable<HierarchyLevelScheduleSettingOverrideData> overrides
	)

	=> settings.Select(x =>
	{
		// The returned sequence is lazy, so this lookup runs each time it is enumerated and scans
		// every override for each setting. SingleOrDefault throws if two overrides share a
		// HierarchyId and SchedulingTypeId. Example: a setting for hierarchy H and type T with one
		// matching override yields _overrideMapper.Map(override, setting); with none, the setting
		// object passes through unchanged.
		var @override = overrides.SingleOrDefault(o => o.HierarchyId == x.HierarchyId && o.SchedulingTypeId == x.SchedulingTypeId);
		return @override.IsNull() ? x : _overrideMapper.Map(@override, x);
	});

		/// <summary>
		/// ToArray materializes the mapped list, so the repository is read and each row is mapped
		/// once per call.
		/// </summary>
		public IEnumerable<HierarchyLevelScheduleSettingOverrideData> GetHierarchyLevelScheduleSettingOverrides()
			=> _hierarchyLevelScheduleSettingOverrideRepository.GetAll().Select(MapOverride).ToArray();

		public IEnumerable<HierarchyLevelScheduleSettingOverrideResult> GetHierarchyLevelScheduleSettingOverridesList()
		{
			List<HierarchyLevelScheduleSettingOverrideResult> hierarchyOverrides = new List<HierarchyLevelScheduleSettingOverrideResult>();

			// Columns are read by ordinal below, so their order here must match indexes 0 to 9.
			// The INNER JOIN drops any override whose HierarchyId has no Hierarchy row.
			string COMMAND_TEXT =
		@"SELECT hlo.EarlySurveyLimitDays,
                             hlo.GracePeriod,
                             hlo.GracePeriodUnit,
                             hlo.TargetMonth,
                             hlo.TargetYear,
                             hlo.SelectedMethod,
                             hlo.TimeBetweenSurveysId,
                             hlo.SchedulingTypeId,
                             hlo.HierarchyId,
                             h.Level
                           FROM HierarchyLevelScheduleSettingOverride hlo
                              INNER JOIN Hierarchy h
                                 ON hlo.HierarchyId = h.Id";

			using (IDbCommand command = _dbCommandFactory.CreateNew())
			{
				command.CommandText = COMMAND_TEXT;

				using (IDataReader reader = command.ExecuteReader(CommandBehavior.SingleResult))
				{
					while (reader.Read())
					{
						// Nullable columns are checked against DBNull and become null.
						// SchedulingTypeId, HierarchyId and Level are read without that check, so
						// the query expects them to be present.
						hierarchyOverrides.Add(new HierarchyLevelScheduleSettingOverrideResult
						{
							EarlySurveyLimitDays = (reader[0] != System.DBNull.Value) ? reader.GetInt32(0) : default(int?),
							GracePeriod = (reader[1] != System.DBNull.Value) ? reader.GetDecimal(1) : default(decimal?),
							GracePeriodUnit = (reader[2] != System.DBNull.Value) ? reader.GetInt32(2) : default(int?),
							TargetMonth = (reader[3] != System.DBNull.Value) ? reader.GetInt32(3) : default(int?),
							TargetYear = (reader[4] != System.DBNull.Value) ? reader.GetInt32(4) : default(int?),
							SelectedMethod = (reader[5] != System.DBNull.Value) ? reader.GetInt32(5) : default(int?),
							TimeBetweenSurveysId = (reader[6] != System.DBNull.Value) ? reader.GetGuid(6) : default(System.Guid?),
							SchedulingTypeId = reader.GetGuid(7),
							HierarchyId = reader.GetGuid(8),
							Level = reader.GetInt32(9)

						});
					}
				}
				return hierarchyOverrides;
			}
		}

		Ixrorio.Contracts.Metadata.MetaScheduling.Primatives.HierarchyLevelScheduleSettingOverrideData MapOverride(HierarchyLevelScheduleSettingOverride hierarchyLevelScheduleSettingOverrideDataForQuery) =>
			_overrideDataMapper.Map(hierarchyLevelScheduleSettingOverrideDataForQuery);
	}
}
